/*
 * A board objective that a mail can carry (MailManager.AddMail takes one); no given caller reads a
 * member of it yet.
 */
public class Objective
{
}
