/*
 * Stage of a staff search (StaffSearchRequest._stage, saved as its number). An AI club's search
 * ages while Searching, then offers the post to a free agent and waits (OfferMade) for his answer
 * the next day; the user's club's search holds its applicants (Applicants) until the post is filled.
 */
public enum TransferStage
{
	Searching = 0,
	Applicants = 1,
	OfferMade = 2,
	Complete = 3
}
