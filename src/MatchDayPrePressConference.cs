/*
 * The pre-match press conference of the user's match day. Club (recent form) and SquadController
 * (a first-string player sold) queue a question for the next conference with
 * SetPendingPreMatchQuestion.
 */
using System;

public static class MatchDayPrePressConference
{
    public enum PreConferenceType
    {
        Points1,
        Points2,
        SoldFirstStringPlayer
    }

    /// <summary>
    /// Queues a question of this type for the next pre-match press conference; param is the id the
    /// question is about (the sold player's PlayerID), -1 when none.
    /// </summary>
    public static void SetPendingPreMatchQuestion(PreConferenceType type, int param)
    {
        throw new NotImplementedException("issue 4");
    }
}
