/*
 * Turns fixed term keys into static, read-only properties, so that callers read a translated
 * phrase as a named member rather than passing key strings around. Each getter hands its key
 * literal to Get and returns the result unchanged. No getter has a backing field, so nothing is
 * stored, there is no state to reset and no call order to keep. Only the string literal decides
 * which term is read. The property name mirrors the key, with each space turned into an
 * underscore, and long keys are cut to 50 characters of identifier. Related phrases form families
 * that share a prefix and differ by a number or a suffix, and the families are listed in
 * alphabetical order of their names.
 */
namespace I2.Loc
{
  public static partial class ScriptLocalization
  {
    /// <summary>
    /// Like every property below, this is a pass-through. It calls Get each time it is read, so
    /// reading it twice does two lookups. If a caller needs one fixed string across a long
    /// operation, it must keep the returned value itself.
    /// </summary>
    public static string PlayerNameTransferListed
    {
      // There is only a getter and no setter, so assigning to this property fails at compile time.
      // The text cannot be overridden from code through these members.
      get
      {
        // Here the key equals the property name. Renaming the property would not change the
        // lookup, but editing this literal would point the getter at a different term.
        return Get("PlayerNameTransferListed");
      }
    }
    
    public static string PlayerProfile
    {
      get
      {
        return Get("PlayerProfile");
      }
    }
    
    public static string PlayerReturnsRehab
    {
      get
      {
        return Get("PlayerReturnsRehab");
      }
    }
    
    public static string PlayerSearch
    {
      get
      {
        return Get("PlayerSearch");
      }
    }
    
    public static string PlayerShortlists
    {
      get
      {
        return Get("PlayerShortlists");
      }
    }
    
    public static string PlayerSquadNotStrongEnough
    {
      get
      {
        return Get("PlayerSquadNotStrongEnough");
      }
    }
    
    public static string PlayerTransferRequest
    {
      get
      {
        return Get("PlayerTransferRequest");
      }
    }
    
    public static string PlayerUnhappy
    {
      get
      {
        return Get("PlayerUnhappy");
      }
    }
    
    public static string PlayerUrgesClubToAcceptOffer
    {
      get
      {
        return Get("PlayerUrgesClubToAcceptOffer");
      }
    }
    
    public static string PlayerValuation
    {
      get
      {
        return Get("PlayerValuation");
      }
    }
    
    public static string PlayerVeryUnhappy
    {
      get
      {
        return Get("PlayerVeryUnhappy");
      }
    }
    
    public static string PlayerWantsToJoinClub
    {
      get
      {
        return Get("PlayerWantsToJoinClub");
      }
    }
    
    /// <summary>
    /// This starts the PlayerWillDevelopInto entries: CertainlyFourthTier, CouldFourthTier,
    /// GoodPlayer, PlayerCapableHighestLevel and PlayerSecondTier, with PlayerWillStruggle just
    /// after them. Each is its own key. Nothing in this class chooses between them; the caller
    /// decides which forecast to read.
    /// </summary>
    public static string PlayerWillDevelopIntoCertainlyFourthTier
    {
      get
      {
        return Get("PlayerWillDevelopIntoCertainlyFourthTier");
      }
    }
    
    public static string PlayerWillDevelopIntoCouldFourthTier
    {
      get
      {
        return Get("PlayerWillDevelopIntoCouldFourthTier");
      }
    }
    
    public static string PlayerWillDevelopIntoGoodPlayer
    {
      get
      {
        return Get("PlayerWillDevelopIntoGoodPlayer");
      }
    }
    
    public static string PlayerWillDevelopIntoPlayerCapableHighestLevel
    {
      get
      {
        return Get("PlayerWillDevelopIntoPlayerCapableHighestLevel");
      }
    }
    
    public static string PlayerWillDevelopIntoPlayerSecondTier
    {
      get
      {
        return Get("PlayerWillDevelopIntoPlayerSecondTier");
      }
    }
    
    /// <summary>
    /// This entry is named outside the PlayerWillDevelopInto prefix, yet it sits next to those
    /// entries only because of alphabetical order. Its key is independent of theirs.
    /// </summary>
    public static string PlayerWillStruggle
    {
      get
      {
        return Get("PlayerWillStruggle");
      }
    }
    
    public static string PlayersWantStyleChange
    {
      get
      {
        return Get("PlayersWantStyleChange");
      }
    }
    
    /// <summary>
    /// This is the first key here that contains a space. The identifier Playing_Style maps to the
    /// key "Playing Style", so a text search for the identifier will not find the key string, and
    /// the other way round.
    /// </summary>
    public static string Playing_Style
    {
      get
      {
        return Get("Playing Style");
      }
    }

    /// <summary>
    /// The space before the parenthesis has no effect. This getter behaves exactly like the others.
    /// </summary>
    public static string Playoffs
    {
      get 
      {
        return Get ("Playoffs");
      }
    }
    
    /// <summary>
    /// The short key is passed as it stands. No formatting, padding or case change is applied to
    /// the key or to the returned text in this getter.
    /// </summary>
    public static string Pld
    {
      get
      {
        return Get("Pld");
      }
    }
    
    public static string Please_Wait_Processing
    {
      get
      {
        return Get("Please Wait Processing");
      }
    }
    
    /// <summary>
    /// The identifier stops after 50 characters, at "..._like_t", while the key keeps the whole
    /// sentence. Counting "Please_" as 7 characters, the words up to "like_" reach 49, and the "t"
    /// makes 50. To trace this text, search by the literal, not the name.
    /// </summary>
    public static string Please_advise_what_transfer_offer_you_would_like_t
    {
      get
      {
        return Get("Please advise what transfer offer you would like to make and we will send it to them immediately");
      }
    }
    
    /// <summary>
    /// This key has two spaces after "note", which appear as the double underscore in the name. The
    /// next property uses one space. Get receives the whole literal, so the two read separate terms
    /// and cannot stand in for each other.
    /// </summary>
    public static string Please_note__Loading_times_can_take_longer_on_olde
    {
      get
      {
        return Get("Please note  Loading times can take longer on older devices");
      }
    }

    /// <summary>
    /// This is the single-space twin of the previous key, also cut to 50 characters. It ends in
    /// "older" while the other ends in "olde", because the extra underscore in the other name used
    /// up one of its 50 characters.
    /// </summary>
    public static string Please_note_Loading_times_can_take_longer_on_older
    {
      get
      {
        return Get("Please note Loading times can take longer on older devices");
      }
    }
    
    /// <summary>
    /// This is another sentence-length key cut at 50 characters, here ending in "belie". Any change
    /// to the wording of the literal makes it a different key.
    /// </summary>
    public static string Please_select_what_formation_and_tactics_you_belie
    {
      get
      {
        return Get("Please select what formation and tactics you believe the manager should use");
      }
    }
    
    /// <summary>
    /// The full sentence is the key. Adding or removing punctuation in this literal would change
    /// which term is read.
    /// </summary>
    public static string Please_set_the_ticket_pricing_below
    {
      get
      {
        return Get("Please set the ticket pricing below");
      }
    }
    
    /// <summary>
    /// This key is a single joined word with no spaces, so the identifier and the key are identical
    /// character for character.
    /// </summary>
    public static string PointsPerGameShort
    {
      get
      {
        return Get("PointsPerGameShort");
      }
    }
    
    /// <summary>
    /// Language names are read through Get like every other entry, so this label is not fixed text
    /// in code. Portuguese, just below, works the same way.
    /// </summary>
    public static string Polish
    {
      get
      {
        return Get("Polish");
      }
    }
    
    public static string Portuguese
    {
      get
      {
        return Get("Portuguese");
      }
    }
    
    public static string Position
    {
      get
      {
        return Get("Position");
      }
    }
    
    /// <summary>
    /// This key and the next, Position_Needs_Upgrading, differ only in their last word. Each is a
    /// separate term, and each keeps its spaces in the literal.
    /// </summary>
    public static string Position_Needs_Filling
    {
      get
      {
        return Get("Position Needs Filling");
      }
    }
    
    public static string Position_Needs_Upgrading
    {
      get
      {
        return Get("Position Needs Upgrading");
      }
    }
    
    /// <summary>
    /// This entry is a single word, so the name and the key coincide.
    /// </summary>
    public static string Possession
    {
      get
      {
        return Get("Possession");
      }
    }
    
    /// <summary>
    /// The whole sentence, including the lowercase "facebook", is the key. It is passed to Get
    /// exactly as written.
    /// </summary>
    public static string Post_about_the_game_on_facebook_and_earn_coins
    {
      get
      {
        return Get("Post about the game on facebook and earn coins");
      }
    }
    
    /// <summary>
    /// This opens the draw texts, numbered 1 to 36 and each its own key. The properties are ordered
    /// by comparing their names as strings, so 10 to 19 come right after 1 and before 2. Find a
    /// number by its name, not by its position in the list.
    /// </summary>
    public static string PostMatchDrawText1
    {
      get
      {
        return Get("PostMatchDrawText1");
      }
    }
    
    public static string PostMatchDrawText10
    {
      get
      {
        return Get("PostMatchDrawText10");
      }
    }
    
    public static string PostMatchDrawText11
    {
      get
      {
        return Get("PostMatchDrawText11");
      }
    }
    
    public static string PostMatchDrawText12
    {
      get
      {
        return Get("PostMatchDrawText12");
      }
    }
    
    public static string PostMatchDrawText13
    {
      get
      {
        return Get("PostMatchDrawText13");
      }
    }
    
    public static string PostMatchDrawText14
    {
      get
      {
        return Get("PostMatchDrawText14");
      }
    }
    
    public static string PostMatchDrawText15
    {
      get
      {
        return Get("PostMatchDrawText15");
      }
    }
    
    public static string PostMatchDrawText16
    {
      get
      {
        return Get("PostMatchDrawText16");
      }
    }
    
    public static string PostMatchDrawText17
    {
      get
      {
        return Get("PostMatchDrawText17");
      }
    }
    
    public static string PostMatchDrawText18
    {
      get
      {
        return Get("PostMatchDrawText18");
      }
    }
    
    public static string PostMatchDrawText19
    {
      get
      {
        return Get("PostMatchDrawText19");
      }
    }
    
    /// <summary>
    /// The second draw text comes after DrawText19 because the names sort as strings.
    /// "PostMatchDrawText19" and "PostMatchDrawText2" first differ at the character after "Text",
    /// where '1' sorts before '2'.
    /// </summary>
    public static string PostMatchDrawText2
    {
      get
      {
        return Get("PostMatchDrawText2");
      }
    }
    
    public static string PostMatchDrawText20
    {
      get
      {
        return Get("PostMatchDrawText20");
      }
    }
    
    public static string PostMatchDrawText21
    {
      get
      {
        return Get("PostMatchDrawText21");
      }
    }
    
    public static string PostMatchDrawText22
    {
      get
      {
        return Get("PostMatchDrawText22");
      }
    }
    
    public static string PostMatchDrawText23
    {
      get
      {
        return Get("PostMatchDrawText23");
      }
    }
    
    public static string PostMatchDrawText24
    {
      get
      {
        return Get("PostMatchDrawText24");
      }
    }
    
    public static string PostMatchDrawText25
    {
      get
      {
        return Get("PostMatchDrawText25");
      }
    }
    
    public static string PostMatchDrawText26
    {
      get
      {
        return Get("PostMatchDrawText26");
      }
    }
    
    public static string PostMatchDrawText27
    {
      get
      {
        return Get("PostMatchDrawText27");
      }
    }
    
    public static string PostMatchDrawText28
    {
      get
      {
        return Get("PostMatchDrawText28");
      }
    }
    
    public static string PostMatchDrawText29
    {
      get
      {
        return Get("PostMatchDrawText29");
      }
    }
    
    public static string PostMatchDrawText3
    {
      get
      {
        return Get("PostMatchDrawText3");
      }
    }
    
    /// <summary>
    /// DrawText30 to DrawText36 follow DrawText3 in the same way. The shared prefix
    /// "PostMatchDrawText3" comes first, and the two-digit names run after it.
    /// </summary>
    public static string PostMatchDrawText30
    {
      get
      {
        return Get("PostMatchDrawText30");
      }
    }
    
    public static string PostMatchDrawText31
    {
      get
      {
        return Get("PostMatchDrawText31");
      }
    }
    
    public static string PostMatchDrawText32
    {
      get
      {
        return Get("PostMatchDrawText32");
      }
    }
    
    public static string PostMatchDrawText33
    {
      get
      {
        return Get("PostMatchDrawText33");
      }
    }
    
    public static string PostMatchDrawText34
    {
      get
      {
        return Get("PostMatchDrawText34");
      }
    }
    
    public static string PostMatchDrawText35
    {
      get
      {
        return Get("PostMatchDrawText35");
      }
    }
    
    public static string PostMatchDrawText36
    {
      get
      {
        return Get("PostMatchDrawText36");
      }
    }
    
    public static string PostMatchDrawText4
    {
      get
      {
        return Get("PostMatchDrawText4");
      }
    }
    
    public static string PostMatchDrawText5
    {
      get
      {
        return Get("PostMatchDrawText5");
      }
    }
    
    public static string PostMatchDrawText6
    {
      get
      {
        return Get("PostMatchDrawText6");
      }
    }
    
    public static string PostMatchDrawText7
    {
      get
      {
        return Get("PostMatchDrawText7");
      }
    }
    
    public static string PostMatchDrawText8
    {
      get
      {
        return Get("PostMatchDrawText8");
      }
    }
    
    /// <summary>
    /// This is the last draw entry in listing order, though 36 is the highest draw number. By
    /// string order, 9 sorts after every name that begins with a lower digit.
    /// </summary>
    public static string PostMatchDrawText9
    {
      get
      {
        return Get("PostMatchDrawText9");
      }
    }
    
    /// <summary>
    /// This starts the loss texts, numbered 1 to 40, which is four more than the draw set. A number
    /// that is valid for losses, such as 37 to 40, has no draw counterpart here.
    /// </summary>
    public static string PostMatchLoseText1
    {
      get
      {
        return Get("PostMatchLoseText1");
      }
    }
    
    public static string PostMatchLoseText10
    {
      get
      {
        return Get("PostMatchLoseText10");
      }
    }
    
    public static string PostMatchLoseText11
    {
      get
      {
        return Get("PostMatchLoseText11");
      }
    }
    
    public static string PostMatchLoseText12
    {
      get
      {
        return Get("PostMatchLoseText12");
      }
    }
    
    public static string PostMatchLoseText13
    {
      get
      {
        return Get("PostMatchLoseText13");
      }
    }
    
    public static string PostMatchLoseText14
    {
      get
      {
        return Get("PostMatchLoseText14");
      }
    }
    
    public static string PostMatchLoseText15
    {
      get
      {
        return Get("PostMatchLoseText15");
      }
    }
    
    public static string PostMatchLoseText16
    {
      get
      {
        return Get("PostMatchLoseText16");
      }
    }
    
    public static string PostMatchLoseText17
    {
      get
      {
        return Get("PostMatchLoseText17");
      }
    }
    
    public static string PostMatchLoseText18
    {
      get
      {
        return Get("PostMatchLoseText18");
      }
    }
    
    public static string PostMatchLoseText19
    {
      get
      {
        return Get("PostMatchLoseText19");
      }
    }
    
    public static string PostMatchLoseText2
    {
      get
      {
        return Get("PostMatchLoseText2");
      }
    }
    
    public static string PostMatchLoseText20
    {
      get
      {
        return Get("PostMatchLoseText20");
      }
    }
    
    public static string PostMatchLoseText21
    {
      get
      {
        return Get("PostMatchLoseText21");
      }
    }
    
    public static string PostMatchLoseText22
    {
      get
      {
        return Get("PostMatchLoseText22");
      }
    }
    
    public static string PostMatchLoseText23
    {
      get
      {
        return Get("PostMatchLoseText23");
      }
    }
    
    public static string PostMatchLoseText24
    {
      get
      {
        return Get("PostMatchLoseText24");
      }
    }
    
    public static string PostMatchLoseText25
    {
      get
      {
        return Get("PostMatchLoseText25");
      }
    }
    
    public static string PostMatchLoseText26
    {
      get
      {
        return Get("PostMatchLoseText26");
      }
    }
    
    public static string PostMatchLoseText27
    {
      get
      {
        return Get("PostMatchLoseText27");
      }
    }
    
    public static string PostMatchLoseText28
    {
      get
      {
        return Get("PostMatchLoseText28");
      }
    }
    
    public static string PostMatchLoseText29
    {
      get
      {
        return Get("PostMatchLoseText29");
      }
    }
    
    public static string PostMatchLoseText3
    {
      get
      {
        return Get("PostMatchLoseText3");
      }
    }
    
    public static string PostMatchLoseText30
    {
      get
      {
        return Get("PostMatchLoseText30");
      }
    }
    
    public static string PostMatchLoseText31
    {
      get
      {
        return Get("PostMatchLoseText31");
      }
    }
    
    public static string PostMatchLoseText32
    {
      get
      {
        return Get("PostMatchLoseText32");
      }
    }
    
    public static string PostMatchLoseText33
    {
      get
      {
        return Get("PostMatchLoseText33");
      }
    }
    
    public static string PostMatchLoseText34
    {
      get
      {
        return Get("PostMatchLoseText34");
      }
    }
    
    public static string PostMatchLoseText35
    {
      get
      {
        return Get("PostMatchLoseText35");
      }
    }
    
    public static string PostMatchLoseText36
    {
      get
      {
        return Get("PostMatchLoseText36");
      }
    }
    
    public static string PostMatchLoseText37
    {
      get
      {
        return Get("PostMatchLoseText37");
      }
    }
    
    public static string PostMatchLoseText38
    {
      get
      {
        return Get("PostMatchLoseText38");
      }
    }
    
    public static string PostMatchLoseText39
    {
      get
      {
        return Get("PostMatchLoseText39");
      }
    }
    
    public static string PostMatchLoseText4
    {
      get
      {
        return Get("PostMatchLoseText4");
      }
    }
    
    /// <summary>
    /// This is the highest loss number. It is listed after LoseText4 because "PostMatchLoseText4"
    /// is a prefix of "PostMatchLoseText40", and a shorter prefix sorts first.
    /// </summary>
    public static string PostMatchLoseText40
    {
      get
      {
        return Get("PostMatchLoseText40");
      }
    }
    
    public static string PostMatchLoseText5
    {
      get
      {
        return Get("PostMatchLoseText5");
      }
    }
    
    public static string PostMatchLoseText6
    {
      get
      {
        return Get("PostMatchLoseText6");
      }
    }
    
    public static string PostMatchLoseText7
    {
      get
      {
        return Get("PostMatchLoseText7");
      }
    }
    
    public static string PostMatchLoseText8
    {
      get
      {
        return Get("PostMatchLoseText8");
      }
    }
    
    /// <summary>
    /// This closes the loss set in listing order. The win texts that follow use the same key
    /// pattern with "Win" in place of "Lose".
    /// </summary>
    public static string PostMatchLoseText9
    {
      get
      {
        return Get("PostMatchLoseText9");
      }
    }
    
    /// <summary>
    /// This starts the win texts, which also run from 1 to 40. Each number for wins matches a loss
    /// number, but the keys are separate, so both sets must be kept in step whenever texts are
    /// added.
    /// </summary>
    public static string PostMatchWinText1
    {
      get
      {
        return Get("PostMatchWinText1");
      }
    }
    
    public static string PostMatchWinText10
    {
      get
      {
        return Get("PostMatchWinText10");
      }
    }
    
    public static string PostMatchWinText11
    {
      get
      {
        return Get("PostMatchWinText11");
      }
    }
    
    public static string PostMatchWinText12
    {
      get
      {
        return Get("PostMatchWinText12");
      }
    }
    
    public static string PostMatchWinText13
    {
      get
      {
        return Get("PostMatchWinText13");
      }
    }
    
    public static string PostMatchWinText14
    {
      get
      {
        return Get("PostMatchWinText14");
      }
    }
    
    public static string PostMatchWinText15
    {
      get
      {
        return Get("PostMatchWinText15");
      }
    }
    
    public static string PostMatchWinText16
    {
      get
      {
        return Get("PostMatchWinText16");
      }
    }
    
    public static string PostMatchWinText17
    {
      get
      {
        return Get("PostMatchWinText17");
      }
    }
    
    public static string PostMatchWinText18
    {
      get
      {
        return Get("PostMatchWinText18");
      }
    }
    
    public static string PostMatchWinText19
    {
      get
      {
        return Get("PostMatchWinText19");
      }
    }
    
    public static string PostMatchWinText2
    {
      get
      {
        return Get("PostMatchWinText2");
      }
    }
    
    public static string PostMatchWinText20
    {
      get
      {
        return Get("PostMatchWinText20");
      }
    }
    
    public static string PostMatchWinText21
    {
      get
      {
        return Get("PostMatchWinText21");
      }
    }
    
    public static string PostMatchWinText22
    {
      get
      {
        return Get("PostMatchWinText22");
      }
    }
    
    public static string PostMatchWinText23
    {
      get
      {
        return Get("PostMatchWinText23");
      }
    }
    
    public static string PostMatchWinText24
    {
      get
      {
        return Get("PostMatchWinText24");
      }
    }
    
    public static string PostMatchWinText25
    {
      get
      {
        return Get("PostMatchWinText25");
      }
    }
    
    public static string PostMatchWinText26
    {
      get
      {
        return Get("PostMatchWinText26");
      }
    }
    
    public static string PostMatchWinText27
    {
      get
      {
        return Get("PostMatchWinText27");
      }
    }
    
    public static string PostMatchWinText28
    {
      get
      {
        return Get("PostMatchWinText28");
      }
    }
    
    public static string PostMatchWinText29
    {
      get
      {
        return Get("PostMatchWinText29");
      }
    }
    
    public static string PostMatchWinText3
    {
      get
      {
        return Get("PostMatchWinText3");
      }
    }
    
    public static string PostMatchWinText30
    {
      get
      {
        return Get("PostMatchWinText30");
      }
    }
    
    public static string PostMatchWinText31
    {
      get
      {
        return Get("PostMatchWinText31");
      }
    }
    
    public static string PostMatchWinText32
    {
      get
      {
        return Get("PostMatchWinText32");
      }
    }
    
    public static string PostMatchWinText33
    {
      get
      {
        return Get("PostMatchWinText33");
      }
    }
    
    public static string PostMatchWinText34
    {
      get
      {
        return Get("PostMatchWinText34");
      }
    }
    
    public static string PostMatchWinText35
    {
      get
      {
        return Get("PostMatchWinText35");
      }
    }
    
    public static string PostMatchWinText36
    {
      get
      {
        return Get("PostMatchWinText36");
      }
    }
    
    public static string PostMatchWinText37
    {
      get
      {
        return Get("PostMatchWinText37");
      }
    }
    
    public static string PostMatchWinText38
    {
      get
      {
        return Get("PostMatchWinText38");
      }
    }
    
    public static string PostMatchWinText39
    {
      get
      {
        return Get("PostMatchWinText39");
      }
    }
    
    public static string PostMatchWinText4
    {
      get
      {
        return Get("PostMatchWinText4");
      }
    }
    
    /// <summary>
    /// WinText40 is the highest win number. Like LoseText40, it sits right after the single-digit 4
    /// entry.
    /// </summary>
    public static string PostMatchWinText40
    {
      get
      {
        return Get("PostMatchWinText40");
      }
    }
    
    public static string PostMatchWinText5
    {
      get
      {
        return Get("PostMatchWinText5");
      }
    }
    
    public static string PostMatchWinText6
    {
      get
      {
        return Get("PostMatchWinText6");
      }
    }
    
    public static string PostMatchWinText7
    {
      get
      {
        return Get("PostMatchWinText7");
      }
    }
    
    public static string PostMatchWinText8
    {
      get
      {
        return Get("PostMatchWinText8");
      }
    }
    
    public static string PostMatchWinText9
    {
      get
      {
        return Get("PostMatchWinText9");
      }
    }
    
    /// <summary>
    /// This entry is spelled with a space, which is why the identifier has an underscore. It has no
    /// link to the PotentialReport keys below beyond sharing a first word.
    /// </summary>
    public static string Potential_Capacity
    {
      get
      {
        return Get("Potential Capacity");
      }
    }

    public static string Potential_Player
    {
      get
      {
        return Get("Potential Player");
      }
    }
    
    /// <summary>
    /// Three spaces sit between "Player" and "One" in this key, matching the three underscores in
    /// the name. The next property uses one space and reads a different term.
    /// </summary>
    public static string Potential_Player___One_to_watch
    {
      get
      {
        return Get("Potential Player   One to watch");
      }
    }
    
    /// <summary>
    /// This is the single-space form of the previous key. Picking the wrong one of the two
    /// properties silently reads the other term rather than failing.
    /// </summary>
    public static string Potential_Player_One_to_watch
    {
      get
      {
        return Get("Potential Player One to watch");
      }
    }

    /// <summary>
    /// This key is joined with no space, unlike "Potential Player" above, so the two are unrelated
    /// keys despite their similar words.
    /// </summary>
    public static string PotentialPlayers
    {
      get
      {
        return Get ("PotentialPlayers");
      }
    }
    
    /// <summary>
    /// This is the base of a report family whose variants follow: FourthTier, HighestLevel,
    /// NonLeague, SecondTier, ThirdTier and TopLeagues. They are listed alphabetically, so their
    /// order says nothing about level.
    /// </summary>
    public static string PotentialReport
    {
      get
      {
        return Get("PotentialReport");
      }
    }
    
    public static string PotentialReportFourthTier
    {
      get
      {
        return Get("PotentialReportFourthTier");
      }
    }
    
    public static string PotentialReportHighestLevel
    {
      get
      {
        return Get("PotentialReportHighestLevel");
      }
    }
    
    public static string PotentialReportNonLeague
    {
      get
      {
        return Get("PotentialReportNonLeague");
      }
    }
    
    public static string PotentialReportSecondTier
    {
      get
      {
        return Get("PotentialReportSecondTier");
      }
    }
    
    public static string PotentialReportThirdTier
    {
      get
      {
        return Get("PotentialReportThirdTier");
      }
    }
    
    public static string PotentialReportTopLeagues
    {
      get
      {
        return Get("PotentialReportTopLeagues");
      }
    }

    /// <summary>
    /// Get receives the key spelled exactly as this literal has it. Changing the letters here would
    /// point the getter at another term.
    /// </summary>
    public static string Prefered_Formation
    {
      get
      {
        return Get ("Prefered Formation");
      }
    }

    public static string Preferred_Country
    {
      get
      {
        return Get ("Preferred Country");
      }
    }

    /// <summary>
    /// Preferred_Playing_Style and Preferred_Style, the next property, are separate keys. Each
    /// returns only its own term.
    /// </summary>
    public static string Preferred_Playing_Style
    {
      get
      {
        return Get ("Preferred Playing Style");
      }
    }

    public static string Preferred_Style
    {
      get
      {
        return Get ("Preferred Style");
      }
    }

    public static string Press_Conference
    {
      get
      {
        return Get("Press Conference");
      }
    }

    /// <summary>
    /// This entry sorts among the press-conference entries only because its name starts with
    /// "Press". Its key is "Press High", with a space, and it shares no pattern with the PressConf
    /// keys.
    /// </summary>
    public static string Press_High
    {
      get
      {
        return Get ("Press High");
      }
    }
    
    /// <summary>
    /// Press-conference topics come in triples that differ only by the suffix Neg, Pos or Qtn. Each
    /// suffix is its own key. The three appear in that alphabetical order, which need not be the
    /// order in which callers use them.
    /// </summary>
    public static string PressConfBehindExpectationsNeg
    {
      get
      {
        return Get("PressConfBehindExpectationsNeg");
      }
    }
    
    public static string PressConfBehindExpectationsPos
    {
      get
      {
        return Get("PressConfBehindExpectationsPos");
      }
    }
    
    public static string PressConfBehindExpectationsQtn
    {
      get
      {
        return Get("PressConfBehindExpectationsQtn");
      }
    }
    
    public static string PressConfBigGameNeg
    {
      get
      {
        return Get("PressConfBigGameNeg");
      }
    }
    
    public static string PressConfBigGamePos
    {
      get
      {
        return Get("PressConfBigGamePos");
      }
    }
    
    public static string PressConfBigGameQtn
    {
      get
      {
        return Get("PressConfBigGameQtn");
      }
    }
    
    /// <summary>
    /// Numbered topics like this one have a 1 and a 2 variant, each with its own triple.
    /// BoardConfInManager therefore has six keys: 1Neg, 1Pos, 1Qtn, 2Neg, 2Pos and 2Qtn.
    /// </summary>
    public static string PressConfBoardConfInManager1Neg
    {
      get
      {
        return Get("PressConfBoardConfInManager1Neg");
      }
    }
    
    public static string PressConfBoardConfInManager1Pos
    {
      get
      {
        return Get("PressConfBoardConfInManager1Pos");
      }
    }
    
    public static string PressConfBoardConfInManager1Qtn
    {
      get
      {
        return Get("PressConfBoardConfInManager1Qtn");
      }
    }
    
    public static string PressConfBoardConfInManager2Neg
    {
      get
      {
        return Get("PressConfBoardConfInManager2Neg");
      }
    }
    
    public static string PressConfBoardConfInManager2Pos
    {
      get
      {
        return Get("PressConfBoardConfInManager2Pos");
      }
    }
    
    public static string PressConfBoardConfInManager2Qtn
    {
      get
      {
        return Get("PressConfBoardConfInManager2Qtn");
      }
    }
    
    /// <summary>
    /// This is an unnumbered topic, separate from the BoardConfInManager keys above even though its
    /// name starts the same way. Its triple stands on its own.
    /// </summary>
    public static string PressConfBoardConfNeg
    {
      get
      {
        return Get("PressConfBoardConfNeg");
      }
    }
    
    public static string PressConfBoardConfPos
    {
      get
      {
        return Get("PressConfBoardConfPos");
      }
    }
    
    public static string PressConfBoardConfQtn
    {
      get
      {
        return Get("PressConfBoardConfQtn");
      }
    }
    
    public static string PressConfFansConfInManager1Neg
    {
      get
      {
        return Get("PressConfFansConfInManager1Neg");
      }
    }
    
    public static string PressConfFansConfInManager1Pos
    {
      get
      {
        return Get("PressConfFansConfInManager1Pos");
      }
    }
    
    public static string PressConfFansConfInManager1Qtn
    {
      get
      {
        return Get("PressConfFansConfInManager1Qtn");
      }
    }
    
    public static string PressConfFansConfInManager2Neg
    {
      get
      {
        return Get("PressConfFansConfInManager2Neg");
      }
    }
    
    public static string PressConfFansConfInManager2Pos
    {
      get
      {
        return Get("PressConfFansConfInManager2Pos");
      }
    }
    
    public static string PressConfFansConfInManager2Qtn
    {
      get
      {
        return Get("PressConfFansConfInManager2Qtn");
      }
    }
    
    /// <summary>
    /// FansConfInYou is unnumbered, like BoardConf, while FansConfInManager above has the 1 and 2
    /// variants. Both patterns sit together under the same prefix.
    /// </summary>
    public static string PressConfFansConfInYouNeg
    {
      get
      {
        return Get("PressConfFansConfInYouNeg");
      }
    }
    
    public static string PressConfFansConfInYouPos
    {
      get
      {
        return Get("PressConfFansConfInYouPos");
      }
    }
    
    public static string PressConfFansConfInYouQtn
    {
      get
      {
        return Get("PressConfFansConfInYouQtn");
      }
    }
    
    public static string PressConfFinancialIssuesNeg
    {
      get
      {
        return Get("PressConfFinancialIssuesNeg");
      }
    }
    
    public static string PressConfFinancialIssuesPos
    {
      get
      {
        return Get("PressConfFinancialIssuesPos");
      }
    }
    
    public static string PressConfFinancialIssuesQtn
    {
      get
      {
        return Get("PressConfFinancialIssuesQtn");
      }
    }
    
    /// <summary>
    /// The general topics run from 1 to 6, giving 18 keys across the three suffixes. All of them
    /// are single digits, so here name order and number order agree.
    /// </summary>
    public static string PressConfGeneral1Neg
    {
      get
      {
        return Get("PressConfGeneral1Neg");
      }
    }
    
    public static string PressConfGeneral1Pos
    {
      get
      {
        return Get("PressConfGeneral1Pos");
      }
    }
    
    public static string PressConfGeneral1Qtn
    {
      get
      {
        return Get("PressConfGeneral1Qtn");
      }
    }
    
    public static string PressConfGeneral2Neg
    {
      get
      {
        return Get("PressConfGeneral2Neg");
      }
    }
    
    public static string PressConfGeneral2Pos
    {
      get
      {
        return Get("PressConfGeneral2Pos");
      }
    }
    
    public static string PressConfGeneral2Qtn
    {
      get
      {
        return Get("PressConfGeneral2Qtn");
      }
    }
    
    public static string PressConfGeneral3Neg
    {
      get
      {
        return Get("PressConfGeneral3Neg");
      }
    }
    
    public static string PressConfGeneral3Pos
    {
      get
      {
        return Get("PressConfGeneral3Pos");
      }
    }
    
    public static string PressConfGeneral3Qtn
    {
      get
      {
        return Get("PressConfGeneral3Qtn");
      }
    }
    
    public static string PressConfGeneral4Neg
    {
      get
      {
        return Get("PressConfGeneral4Neg");
      }
    }
    
    public static string PressConfGeneral4Pos
    {
      get
      {
        return Get("PressConfGeneral4Pos");
      }
    }
    
    public static string PressConfGeneral4Qtn
    {
      get
      {
        return Get("PressConfGeneral4Qtn");
      }
    }
    
    public static string PressConfGeneral5Neg
    {
      get
      {
        return Get("PressConfGeneral5Neg");
      }
    }
    
    public static string PressConfGeneral5Pos
    {
      get
      {
        return Get("PressConfGeneral5Pos");
      }
    }
    
    public static string PressConfGeneral5Qtn
    {
      get
      {
        return Get("PressConfGeneral5Qtn");
      }
    }
    
    public static string PressConfGeneral6Neg
    {
      get
      {
        return Get("PressConfGeneral6Neg");
      }
    }
    
    public static string PressConfGeneral6Pos
    {
      get
      {
        return Get("PressConfGeneral6Pos");
      }
    }
    
    public static string PressConfGeneral6Qtn
    {
      get
      {
        return Get("PressConfGeneral6Qtn");
      }
    }
    
    /// <summary>
    /// Intro and Outro entries carry no Neg, Pos or Qtn suffix. Each is a single key, with two
    /// numbered variants.
    /// </summary>
    public static string PressConfIntro1
    {
      get
      {
        return Get("PressConfIntro1");
      }
    }
    
    public static string PressConfIntro2
    {
      get
      {
        return Get("PressConfIntro2");
      }
    }
    
    public static string PressConfLowPlayerMorale1Neg
    {
      get
      {
        return Get("PressConfLowPlayerMorale1Neg");
      }
    }
    
    public static string PressConfLowPlayerMorale1Pos
    {
      get
      {
        return Get("PressConfLowPlayerMorale1Pos");
      }
    }
    
    public static string PressConfLowPlayerMorale1Qtn
    {
      get
      {
        return Get("PressConfLowPlayerMorale1Qtn");
      }
    }
    
    public static string PressConfLowPlayerMorale2Neg
    {
      get
      {
        return Get("PressConfLowPlayerMorale2Neg");
      }
    }
    
    public static string PressConfLowPlayerMorale2Pos
    {
      get
      {
        return Get("PressConfLowPlayerMorale2Pos");
      }
    }
    
    public static string PressConfLowPlayerMorale2Qtn
    {
      get
      {
        return Get("PressConfLowPlayerMorale2Qtn");
      }
    }
    
    public static string PressConfManagerHigherThanSquadNeg
    {
      get
      {
        return Get("PressConfManagerHigherThanSquadNeg");
      }
    }
    
    public static string PressConfManagerHigherThanSquadPos
    {
      get
      {
        return Get("PressConfManagerHigherThanSquadPos");
      }
    }
    
    public static string PressConfManagerHigherThanSquadQtn
    {
      get
      {
        return Get("PressConfManagerHigherThanSquadQtn");
      }
    }
    
    public static string PressConfManagerLowerThanSquadNeg
    {
      get
      {
        return Get("PressConfManagerLowerThanSquadNeg");
      }
    }
    
    public static string PressConfManagerLowerThanSquadPos
    {
      get
      {
        return Get("PressConfManagerLowerThanSquadPos");
      }
    }
    
    public static string PressConfManagerLowerThanSquadQtn
    {
      get
      {
        return Get("PressConfManagerLowerThanSquadQtn");
      }
    }
    
    public static string PressConfManagerMoraleNeg
    {
      get
      {
        return Get("PressConfManagerMoraleNeg");
      }
    }
    
    public static string PressConfManagerMoralePos
    {
      get
      {
        return Get("PressConfManagerMoralePos");
      }
    }
    
    public static string PressConfManagerMoraleQtn
    {
      get
      {
        return Get("PressConfManagerMoraleQtn");
      }
    }
    
    public static string PressConfManagerNoConfidence1Neg
    {
      get
      {
        return Get("PressConfManagerNoConfidence1Neg");
      }
    }
    
    public static string PressConfManagerNoConfidence1Pos
    {
      get
      {
        return Get("PressConfManagerNoConfidence1Pos");
      }
    }
    
    public static string PressConfManagerNoConfidence1Qtn
    {
      get
      {
        return Get("PressConfManagerNoConfidence1Qtn");
      }
    }
    
    public static string PressConfManagerNoConfidence2Neg
    {
      get
      {
        return Get("PressConfManagerNoConfidence2Neg");
      }
    }
    
    public static string PressConfManagerNoConfidence2Pos
    {
      get
      {
        return Get("PressConfManagerNoConfidence2Pos");
      }
    }
    
    public static string PressConfManagerNoConfidence2Qtn
    {
      get
      {
        return Get("PressConfManagerNoConfidence2Qtn");
      }
    }
    
    /// <summary>
    /// This key has neither a number nor a suffix, so it sits outside the triple pattern used by
    /// the topics around it.
    /// </summary>
    public static string PressConfNeutral
    {
      get
      {
        return Get("PressConfNeutral");
      }
    }
    
    public static string PressConfNoMajorAdditionsNeg
    {
      get
      {
        return Get("PressConfNoMajorAdditionsNeg");
      }
    }
    
    public static string PressConfNoMajorAdditionsPos
    {
      get
      {
        return Get("PressConfNoMajorAdditionsPos");
      }
    }
    
    public static string PressConfNoMajorAdditionsQtn
    {
      get
      {
        return Get("PressConfNoMajorAdditionsQtn");
      }
    }
    
    /// <summary>
    /// Outro1 and Outro2 mirror Intro1 and Intro2. They are separate keys and do not depend on
    /// which intro was read.
    /// </summary>
    public static string PressConfOutro1
    {
      get
      {
        return Get("PressConfOutro1");
      }
    }
    
    public static string PressConfOutro2
    {
      get
      {
        return Get("PressConfOutro2");
      }
    }
    
    public static string PressConfPoints1Neg
    {
      get
      {
        return Get("PressConfPoints1Neg");
      }
    }
    
    public static string PressConfPoints1Pos
    {
      get
      {
        return Get("PressConfPoints1Pos");
      }
    }
    
    public static string PressConfPoints1Qtn
    {
      get
      {
        return Get("PressConfPoints1Qtn");
      }
    }
    
    public static string PressConfPoints2Neg
    {
      get
      {
        return Get("PressConfPoints2Neg");
      }
    }
    
    public static string PressConfPoints2Pos
    {
      get
      {
        return Get("PressConfPoints2Pos");
      }
    }
    
    public static string PressConfPoints2Qtn
    {
      get
      {
        return Get("PressConfPoints2Qtn");
      }
    }
    
    public static string PressConfSoldFirstStringPlayerNeg
    {
      get
      {
        return Get("PressConfSoldFirstStringPlayerNeg");
      }
    }
    
    public static string PressConfSoldFirstStringPlayerPos
    {
      get
      {
        return Get("PressConfSoldFirstStringPlayerPos");
      }
    }
    
    public static string PressConfSoldFirstStringPlayerQtn
    {
      get
      {
        return Get("PressConfSoldFirstStringPlayerQtn");
      }
    }
    
    public static string PressConfThoughtsOnManagerNeg
    {
      get
      {
        return Get("PressConfThoughtsOnManagerNeg");
      }
    }
    
    public static string PressConfThoughtsOnManagerPos
    {
      get
      {
        return Get("PressConfThoughtsOnManagerPos");
      }
    }
    
    public static string PressConfThoughtsOnManagerQtn
    {
      get
      {
        return Get("PressConfThoughtsOnManagerQtn");
      }
    }
    
    /// <summary>
    /// This key is "Prev Week", with a space, and the identifier keeps that as an underscore.
    /// </summary>
    public static string Prev_Week
    {
      get
      {
        return Get("Prev Week");
      }
    }
    
    public static string PreviousYearAmount
    {
      get
      {
        return Get("PreviousYearAmount");
      }
    }
    
    public static string Primary_Colour
    {
      get
      {
        return Get("Primary Colour");
      }
    }
    
    /// <summary>
    /// This key and PrimaryPartner below are different literals, one spaced and one joined. They
    /// are separate terms even though the words overlap.
    /// </summary>
    public static string Primary_Sponsorship_Partner
    {
      get
      {
        return Get("Primary Sponsorship Partner");
      }
    }
    
    public static string PrimaryPartner
    {
      get
      {
        return Get("PrimaryPartner");
      }
    }
    
    /// <summary>
    /// Three related keys sit close together here: "Profit   Loss Account" with three spaces,
    /// "Profit Loss" and "Profit Loss Account". Each is a distinct term, and the identifiers keep
    /// them apart by their underscore counts.
    /// </summary>
    public static string Profit___Loss_Account
    {
      get
      {
        return Get("Profit   Loss Account");
      }
    }
    
    public static string Profit_Loss
    {
      get
      {
        return Get("Profit Loss");
      }
    }
    
    /// <summary>
    /// This is the single-space form of the three-space key above, with "Account" added to "Profit
    /// Loss". It is a third separate term.
    /// </summary>
    public static string Profit_Loss_Account
    {
      get
      {
        return Get("Profit Loss Account");
      }
    }
    
    public static string PromotedYouth
    {
      get
      {
        return Get("PromotedYouth");
      }
    }
    
    /// <summary>
    /// Promotion and Promotions, the next property, are singular and plural keys. Each reads its
    /// own term.
    /// </summary>
    public static string Promotion
    {
      get
      {
        return Get("Promotion");
      }
    }
    
    public static string Promotions
    {
      get
      {
        return Get("Promotions");
      }
    }
    
    /// <summary>
    /// This key has a space, as "Propose Fee", while ProposeNewAmount is joined. They are two
    /// separate keys.
    /// </summary>
    public static string Propose_Fee
    {
      get
      {
        return Get("Propose Fee");
      }
    }
    
    public static string ProposeNewAmount
    {
      get
      {
        return Get("ProposeNewAmount");
      }
    }
    
    public static string Prospect
    {
      get
      {
        return Get("Prospect");
      }
    }
    
    public static string Pts
    {
      get
      {
        return Get("Pts");
      }
    }
    
    public static string PullOut
    {
      get
      {
        return Get("PullOut");
      }
    }
    
    /// <summary>
    /// Its key "Purchase Coins" has a space. The Purchase item keys below run together without
    /// spaces, so this entry is not part of their pattern.
    /// </summary>
    public static string Purchase_Coins
    {
      get
      {
        return Get("Purchase Coins");
      }
    }
    
    /// <summary>
    /// Shop item texts come in groups of three that share an item word and end in Description, Info
    /// or Name. Here the item word is BillionaireInvestment, followed by CelebrityInvestment,
    /// FanbaseIncrease and FitnessCamp. Within each group, the parts appear in that alphabetical
    /// order.
    /// </summary>
    public static string PurchaseBillionaireInvestmentDescription
    {
      get
      {
        return Get("PurchaseBillionaireInvestmentDescription");
      }
    }
    
    public static string PurchaseBillionaireInvestmentInfo
    {
      get
      {
        return Get("PurchaseBillionaireInvestmentInfo");
      }
    }
    
    public static string PurchaseBillionaireInvestmentName
    {
      get
      {
        return Get("PurchaseBillionaireInvestmentName");
      }
    }
    
    public static string PurchaseCelebrityInvestmentDescription
    {
      get
      {
        return Get("PurchaseCelebrityInvestmentDescription");
      }
    }
    
    public static string PurchaseCelebrityInvestmentInfo
    {
      get
      {
        return Get("PurchaseCelebrityInvestmentInfo");
      }
    }
    
    public static string PurchaseCelebrityInvestmentName
    {
      get
      {
        return Get("PurchaseCelebrityInvestmentName");
      }
    }
    
    /// <summary>
    /// FanbaseIncrease follows the same three-part pattern, but its item word does not end in
    /// "Investment" like the two groups before it.
    /// </summary>
    public static string PurchaseFanbaseIncreaseDescription
    {
      get
      {
        return Get("PurchaseFanbaseIncreaseDescription");
      }
    }
    
    public static string PurchaseFanbaseIncreaseInfo
    {
      get
      {
        return Get("PurchaseFanbaseIncreaseInfo");
      }
    }
    
    public static string PurchaseFanbaseIncreaseName
    {
      get
      {
        return Get("PurchaseFanbaseIncreaseName");
      }
    }
    
    public static string PurchaseFitnessCampDescription
    {
      get
      {
        return Get("PurchaseFitnessCampDescription");
      }
    }
    
    public static string PurchaseFitnessCampInfo
    {
      get
      {
        return Get("PurchaseFitnessCampInfo");
      }
    }
    
    public static string PurchaseFitnessCampName
    {
      get
      {
        return Get("PurchaseFitnessCampName");
      }
    }
    
    /// <summary>
    /// This Description entry uses the item word GlobalInvestment, following the same
    /// item-plus-part naming as the groups above. Like every entry, it calls Get again on each
    /// read.
    /// </summary>
    public static string PurchaseGlobalInvestmentDescription
    {
      get
      {
        return Get("PurchaseGlobalInvestmentDescription");
      }
    }
  }
}
