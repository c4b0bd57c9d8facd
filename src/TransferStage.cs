/*
 * Stage of a staff search (StaffSearchRequest._stage, saved as its number). No given file names
 * a stage; the values are defined with the staff market's search flow (issue 7).
 */
public enum TransferStage
{
}
