/*
 * The pre-match press conference of the user's match day. Club (recent form) and SquadController
 * (a first-string player sold) queue a question for the next conference with
 * SetPendingPreMatchQuestion; the queue holds one question of each type, the latest param kept.
 */
using System.Collections.Generic;

public static class MatchDayPrePressConference
{
    public enum PreConferenceType
    {
        Points1,
        Points2,
        SoldFirstStringPlayer
    }

    private static readonly Dictionary<PreConferenceType, int> _pendingQuestions = new Dictionary<PreConferenceType, int>();

    /// <summary>
    /// Queues a question of this type for the next pre-match press conference; param is the id the
    /// question is about (the sold player's PlayerID), -1 when none.
    /// </summary>
    public static void SetPendingPreMatchQuestion(PreConferenceType type, int param)
    {
        _pendingQuestions[type] = param;
    }
}
