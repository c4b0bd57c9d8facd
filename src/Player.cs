/*
 * Holds one footballer's saved record and derives from it what the rest of the game asks about
 * him: age, fitness and injury recovery, morale, ratings at pitch locations, growth, wages,
 * transfer fees and contract status. Saved state goes out two ways, Newtonsoft opt-in JSON on the
 * attributed members and a hand-packed byte layout in Serialize and Deserialize, and the two byte
 * methods must read and write the same fields in the same order and widths. UpdateMatchModifiers
 * fills the fitness decrement and stat modifier that the match-time fitness drains and the
 * withMods rating getters read. SetActivePosition stores the location that the weighting getters
 * use. Club membership is kept both as the saved ClubID and as the runtime _currentClub reference,
 * and SetClub updates both.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using I2.Loc;

/// <summary>
/// Opt-in serialization means JSON carries only members marked JsonProperty; the block of plain
/// fields further down, including the public _activeRating and the interest colours, gets its
/// values at runtime and is not written to JSON.
/// </summary>
[Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
public class Player : IListData
{
    /// <summary>
    /// Wage floor used by GetMinimumWage on its lower branch and by GetWageEstimateForClub, so
    /// neither of them returns less than this.
    /// </summary>
    const int minPlayerWage = 150;
    ////////////////////////////Serialized fields
    //Strings
    [Newtonsoft.Json.JsonProperty]
    public short PlayerID { get; set; }    //2
    [Newtonsoft.Json.JsonProperty]
    public string PlayerName { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public string DateOfBirth { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public string Nationality { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public int ClubID { get; private set; }
    /// <summary>
    /// Backing store for Wage; the contract and demand code in GetNewMinimumAndAgentDemands reads
    /// it directly.
    /// </summary>
    private int wage;
    [Newtonsoft.Json.JsonProperty]
    public int Wage
    {
        get
        {
            return wage;
        }
        set
        {
            // Snaps every assignment to the nearest multiple of 50, e.g. 1274 / 50 = 25.48 gives
            // 1250; Mathf.Round sends exact halves to the even integer, so 1275 gives 1300 and
            // 1325 also gives 1300.
            wage = (int)(Mathf.Round(value / 50f) * 50);
        }
    }
    [Newtonsoft.Json.JsonProperty]
    public string ContractStart { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public string ContractEnd { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public PlayingPosition Position { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public byte PreferredPlaystyle { get; set; }
    /// <summary>
    /// Backing store for Morale; AdjustMorale, SetClub and the contract checks write or read this
    /// field directly, so they skip the property.
    /// </summary>
    private float morale;
    [Newtonsoft.Json.JsonProperty]
    public float Morale {
        get
        {
            return morale;
        }
        set
        {
            morale = value;
        }
    }
    [Newtonsoft.Json.JsonProperty]
    public float MoraleChange { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Aggression { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Potential { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Fitness { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Goalkeeping { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Defending { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Midfielding { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Attacking { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float Finishing { get; set; }
    [Newtonsoft.Json.JsonProperty]
    public float _cumulativeGrowth { get; private set; }
    [Newtonsoft.Json.JsonProperty]
    public int _avatarID { get; private set; }
    /// <summary>
    /// Set only by PotentialScouted and cleared for newly generated players; CanSeePotential
    /// reports it.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    private bool _potentialScouted;
    /// <summary>
    /// Holds the asking price while listed, the wage while on loan, and otherwise the estimate
    /// written by UpdateValue.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    public int ListedValue;
    [Newtonsoft.Json.JsonProperty]
    private byte TransferState;
    [Newtonsoft.Json.JsonProperty]
    public float Overall { get; private set; }
    [Newtonsoft.Json.JsonProperty]
    public int LastClubID { get; private set; }
    [Newtonsoft.Json.JsonProperty]
    public SquadStatus _squadStatus { get; private set; }
    /// <summary>
    /// Matches still to be served; SuspendPlayer adds to it, DecrementSuspension takes one off and
    /// stops at zero, and IsSuspended is true while it is above zero.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    private sbyte _banDuration;
    /// <summary>
    /// Negative means fit; a value of zero or more marks an injury and is the index passed to
    /// InjuryData.GetInjuryHealRate to get the daily heal rate.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    public sbyte _injuryIndex = -1;
    [Newtonsoft.Json.JsonProperty]
    private bool _retiring;
    [Newtonsoft.Json.JsonProperty]
    private bool _wontRenew;
    [Newtonsoft.Json.JsonProperty]
    private PlayerSeasonStats _seasonStats = new PlayerSeasonStats();
    /// <summary>
    /// Day index from DateManager at which fitness was last topped up; UpdateFitnessLevel adds
    /// regained fitness for the days since then.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    private int _lastFitnessUpdate;
	//Non serialized fields
	public float _activeRating;
	/// <summary>
	/// The fields from here down are not marked for JSON and start from their initial values after
	/// loading.
	/// </summary>
	public MatchSquad _squadRef;
    public PlayerMatchStats _lastMatchStats = new PlayerMatchStats();
    /// <summary>
    /// Formation slot and pitch location last handed to SetActivePosition; -1 and a default
    /// coordinate until then.
    /// </summary>
    private sbyte _lastActiveIndex = -1;
    private PitchCoord _lastActivePos = new PitchCoord();
    /// <summary>
    /// Fitness change per match tick, set in UpdateMatchModifiers to minus age over 100, e.g. -0.25
    /// at age 25; it stays zero until that call, so the fitness drains have no effect before it.
    /// </summary>
    private float _fitnessDecrement;
    /// <summary>
    /// Multiplier from morale and fitness applied by the withMods getters and selection rating; 1.0
    /// until UpdateMatchModifiers or an Apply change recomputes it.
    /// </summary>
    private float _statModifier = 1.0f;
    private DateTime _dob;
    /// <summary>
    /// Caches the parse of DateOfBirth; GetAge and GetGrowthMonth reparse while this is false, and
    /// GenerateAsNewPlayer clears it after writing a new birth date.
    /// </summary>
    private bool _dobInitialised = false;
    private Club _currentClub;
    private DateTime _contractStartDate;
    private DateTime _contractEndDate;
    /// <summary>
    /// Overwritten on each call to GetNewMinimumAndAgentDemands, 1.2 for the current club and
    /// players at other clubs and 1.3 for free agents, then added to that call's rating factor.
    /// </summary>
    private float baseRatingModifier = 1.3f;
    /// <summary>
    /// End points of the interest scale in GetAttractedColour; the three-argument Color constructor
    /// sets alpha to 1 on both.
    /// </summary>
    public Color notInterested = new Color((25.0f/255.0f), (7.0f/255.0f), (144.0f/255.0f));
    public Color veryInterested = new Color((21.0f/255.0f), (144.0f/255.0f), (7.0f/255.0f));
    /// <summary>
    /// Width, in rating points below the attractiveness threshold, over which GetAttractedColour
    /// blends from veryInterested to notInterested.
    /// </summary>
    public int interestedRange = 2;
    /// <summary>
    /// Packs the saved fields into a byte array: ID, length-prefixed ASCII strings, fixed-width
    /// numbers and single-byte codes, then the season stats, with the body length put in front as
    /// one byte.
    /// </summary>
    public byte[] Serialize()
    {
        List<byte> data = new List<byte>();
        byte[] temp;

        temp = BitConverter.GetBytes(PlayerID);
        data.AddRange(temp);
        // Each string is written as a one-byte length followed by its ASCII bytes, so its length
        // has to fit in a byte for the reader to find the next field; PlayerName, DateOfBirth and
        // Nationality must also be non-null here.
        data.Add((byte)PlayerName.Length);
        temp = System.Text.Encoding.ASCII.GetBytes(PlayerName);
        data.AddRange(temp);
        data.Add((byte)DateOfBirth.Length);
        temp = System.Text.Encoding.ASCII.GetBytes(DateOfBirth);
        data.AddRange(temp);
        data.Add((byte)Nationality.Length);
        temp = System.Text.Encoding.ASCII.GetBytes(Nationality);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(ClubID);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Wage);
        data.AddRange(temp);
        // A missing contract date is written as a lone zero length with no text, which Deserialize
        // reads as nothing to parse.
        if (String.IsNullOrEmpty(ContractStart))
        {
            data.Add(0);
        }
        else
        {
            data.Add((byte)ContractStart.Length);
            temp = System.Text.Encoding.ASCII.GetBytes(ContractStart);
            data.AddRange(temp);
        }
        if (String.IsNullOrEmpty(ContractEnd))
        {
            data.Add(0);
        }
        else
        {
            data.Add((byte)ContractEnd.Length);
            temp = System.Text.Encoding.ASCII.GetBytes(ContractEnd);
            data.AddRange(temp);
        }
        // Position, playstyle, transfer state and squad status each take one byte.
        data.Add((byte)Position);
        data.Add(PreferredPlaystyle);
        temp = BitConverter.GetBytes(Morale);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(MoraleChange);
        data.AddRange(temp);
        // BitConverter writes a bool as a single byte, which Deserialize reads back with ToBoolean
        // and a one-byte step.
        temp = BitConverter.GetBytes(_potentialScouted);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Aggression);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Potential);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Fitness);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Goalkeeping);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Defending);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Midfielding);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Attacking);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(Finishing);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(_cumulativeGrowth);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(_avatarID);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(ListedValue);
        data.AddRange(temp);
        data.Add(TransferState);
        temp = BitConverter.GetBytes(Overall);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(LastClubID);
        data.AddRange(temp);
        data.Add((byte)_squadStatus);
        // The suspension count is widened to two bytes here and narrowed back to sbyte on read.
        temp = BitConverter.GetBytes((short)_banDuration);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(_wontRenew);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(_retiring);
        data.AddRange(temp);
        temp = BitConverter.GetBytes(_lastFitnessUpdate);
        data.AddRange(temp);
        // The season stats bytes go last; Deserialize unpacks them field by field instead of
        // calling a method on PlayerSeasonStats.
        data.AddRange(_seasonStats.Serialize());

        // The size byte counts only the body, so a 180-byte body gives a first byte of 180 and a
        // 181-byte array; a body longer than 255 bytes cannot be described by this byte.
        data.Insert(0, (byte)data.Count);
        return data.ToArray();
    }

    /// <summary>
    /// Reads the layout Serialize writes, moving a cursor past each field by its width: 2 for short
    /// and ushort, 4 for int and float, 1 for bytes, bools and enum codes.
    /// </summary>
    public void Deserialize(byte[] data)
    {
        // Starts at 1 to step over the size byte; the size itself is not read or checked.
        int cursor = 1;
        byte size = 0;

        PlayerID = BitConverter.ToInt16(data, cursor);
        cursor += 2;
        size = data[cursor];
        ++cursor;
        // A zero length skips the read, so the property keeps whatever value it had before the
        // call.
        if (size > 0)
        {
            PlayerName = System.Text.Encoding.ASCII.GetString(data, cursor, size);
            cursor += size;
        }
        size = data[cursor];
        ++cursor;
        if (size > 0)
        {
            DateOfBirth = System.Text.Encoding.ASCII.GetString(data, cursor, size);
            cursor += size;
        }
        size = data[cursor];
        ++cursor;
        if (size > 0)
        {
            Nationality = System.Text.Encoding.ASCII.GetString(data, cursor, size);
            cursor += size;
        }
        ClubID = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        // Goes through the Wage setter, so the loaded value is snapped to a multiple of 50 again.
        Wage = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        size = data[cursor];
        ++cursor;
        if (size > 0)
        {
            ContractStart = System.Text.Encoding.ASCII.GetString(data, cursor, size);
            cursor += size;
        }
        size = data[cursor];
        ++cursor;
        if (size > 0)
        {
            ContractEnd = System.Text.Encoding.ASCII.GetString(data, cursor, size);
            cursor += size;
        }
        Position = (PlayingPosition)data[cursor];
        ++cursor;
        PreferredPlaystyle = data[cursor];
        ++cursor;
        Morale = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        MoraleChange = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        _potentialScouted = BitConverter.ToBoolean(data, cursor);
        ++cursor;
        Aggression = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Potential = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Fitness = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Goalkeeping = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Defending = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Midfielding = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Attacking = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        Finishing = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        _cumulativeGrowth = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        _avatarID = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        ListedValue = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        TransferState = data[cursor];
        ++cursor;
        Overall = BitConverter.ToSingle(data, cursor);
        cursor += 4;
        LastClubID = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        _squadStatus = (SquadStatus)data[cursor];
        ++cursor;
        // Two bytes were written for the suspension, so the cursor moves by 2 even though only an
        // sbyte is kept.
        _banDuration = (sbyte)BitConverter.ToInt16(data, cursor);
        cursor += 2;
        _wontRenew = BitConverter.ToBoolean(data, cursor);
        ++cursor;
        _retiring = BitConverter.ToBoolean(data, cursor);
        ++cursor;
        _lastFitnessUpdate = BitConverter.ToInt32(data, cursor);
        cursor += 4;
        // Season stats widths: matches played and matches available are one byte each, subbed-on
        // is a signed short, and the rest are unsigned shorts; this order must match the bytes
        // _seasonStats.Serialize() produces.
        _seasonStats._matchesPlayed = data[cursor];
        ++cursor;
        _seasonStats._assists = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._successfulPasses = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._failedPasses = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._shots = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._goals = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._yellowCards = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._redCards = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
        _seasonStats._matchesAvailableForSelection = data[cursor];
        ++cursor;
        _seasonStats._subbedOn = BitConverter.ToInt16(data, cursor);
        cursor += 2;
        _seasonStats._fouls = BitConverter.ToUInt16(data, cursor);
        cursor += 2;
    }

	public bool IsRetiring(){ return _retiring; }

	public int GetListedValue(){ return ListedValue; }

    public void PotentialScouted()
    {
        _potentialScouted = true;
    }

    public bool CanSeePotential()
    {
        return _potentialScouted;
    }

    public void SetSquadStatus(SquadStatus status)
    {
        _squadStatus = status;
    }

    /// <summary>
    /// Maps the squad status to its localized label; any status outside the four named ones shows
    /// the None label.
    /// </summary>
    public string GetSquadStatusString()
    {
        switch (_squadStatus)
        {
            case SquadStatus.FirstString:
                return ScriptLocalization.First_String;
            case SquadStatus.Reserves:
                return ScriptLocalization.Reserves;
            case SquadStatus.Prospects:
                return ScriptLocalization.Prospect;
            case SquadStatus.Surplus:
                return ScriptLocalization.Surplus;
            default:
                return ScriptLocalization.None;
        }
    }

    /// <summary>
    /// Adds a signed change to morale, clamps it to 0..100, records the change, and may flip the
    /// won't-renew flag either way.
    /// </summary>
    public void AdjustMorale(float moraleChange)
    {
        morale += moraleChange;
        if (morale < 0)
        {
            morale = 0;
        }
        if (morale > 100)
        {
            morale = 100;
        }
        MoraleChange = moraleChange;

        // A player below 20 morale who is not a prospect announces he is very unhappy and refuses
        // to renew; because of the _wontRenew test this fires only once until the flag is cleared.
        if (_wontRenew == false && morale < 20f && _squadStatus != SquadStatus.Prospects)
        {
            PanelManager.Instance.ShowTickerTapeMessage(this, TickerTapeEntry.TickerTapePanelType.PlayerVeryUnhappy, null, ScriptLocalization.ButtonOkay);
            SetWontRenewContract();
        }
        else if( _wontRenew == true && moraleChange > 0 
                && morale > 61 
                && this.GetRemainingContractDays() >= GetDaysToContractDeadline() ) //Contract too long, but the player's morale has increased so he's more willing now
        {
            // Clears the refusal only for a rise that leaves morale above 61 while at least
            // GetDaysToContractDeadline days remain on the contract, e.g. 110 days for a rating of
            // 70 at age 25.
            _wontRenew = false;
        }
    }

    /// <summary>
    /// Reads the date set by InitialiseContract, SetContract or ExtendContract; before any of those
    /// the default DateTime year is returned.
    /// </summary>
    public int GetContractExpiryYear()
    {
        return _contractEndDate.Year;
    }
    /// <summary>
    /// Shows a dash for players with no club reference, since their contract date is stale.
    /// </summary>
    public string GetContractExpiryYearString()
    {
        if (GetClub() != null)
        {
            return _contractEndDate.Year.ToString();
        }
        return "-";
    }

    /// <summary>
    /// Drops fitness to 10 and stores the injury; UpdateRecovery later raises fitness and clears
    /// the injury at 60.
    /// </summary>
    public void InjurePlayer(sbyte injury)
    {
        Fitness = 10f;
        _injuryIndex = injury;
    }

    /// <summary>
    /// Caps fitness at 50 for players who are not injured, so an injured player keeps his
    /// injury-level fitness.
    /// </summary>
    public void DropFitnessAfterBadBehaviour()
    {
        // If the player has low fitness, injured players stay at 10.0 fitness
        // If the player has good fitness, the injury itself caused the drop,
        //  so change to 50.0 fitness
        if (!IsInjured() && Fitness > 50.0f)
        {
            Fitness = 50.0f;
        }
    }

    /// <summary>
    /// Whole days since the contract start, or -1 for a free agent.
    /// </summary>
    public int GetTimeInJob()
    {
        if (this.ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
        {
            return -1;
        }
        return DateManager.GetDate().Subtract(_contractStartDate).Days;
    }

    /// <summary>
    /// KitStyle is offset by one, so style 0 becomes 1, and a player without a club also gets 1.
    /// </summary>
    public int GetKitStyle()
    {
        if (_currentClub != null)
        {
            return _currentClub.KitStyle + 1;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Index 1 picks the primary colour and any other index the secondary; players without a club
    /// fall back to grey and white.
    /// </summary>
    public Color GetKitColor(int index)
    {
        if (_currentClub != null)
        {
            switch (index)
            {
                case 1:
                    return Utils.HexToColor(_currentClub.Color1);
                default:
                    return Utils.HexToColor(_currentClub.Color2);
            }
        }
        else
        {
            switch (index)
            {
                case 1:
                    return Color.gray;
                default:
                    return Color.white;
            }
        }
    }

    /// <summary>
    /// A listed player is removed from the market before being locked, so TransferMarket does not
    /// keep a blocked player in its list.
    /// </summary>
    public void BlockTransfers()
    {
        if (TransferState == 1)
        {
            this.Unlist();
        }
        TransferState = 2;
    }

    public void Unlist()
    {
        TransferState = 0;
        TransferMarket.UnlistPlayer(this);
    }

    /// <summary>
    /// Lists only from state 0, so players who are blocked, already listed or on loan are left
    /// untouched and the asking price is not overwritten.
    /// </summary>
    public void TransferListPlayer(int askingPrice)
    {
        if (TransferState > 0)
        {
            return;
        }
        TransferState = 1;
        ListedValue = askingPrice;
        TransferMarket.ListPlayer(this);
    }

    public void ClearTransferState()
    {
        TransferState = 0;
    }

    /// <summary>
    /// Refreshes the unlisted valuation; listed and loaned players are skipped because ListedValue
    /// then holds their asking price or wage.
    /// </summary>
    public void UpdateValue()
    {
        if (!IsTransferListed() && !IsOnLoan())
        {
            ListedValue = GetMinTransferFee(false);
        }
    }
    public void ClearValue()
    {
        ListedValue = 0;
    }

    public bool IsTransferListed()
    {
        return (TransferState == 1);
    }

    /// <summary>
    /// Retiring players count as locked even with transfer state 0.
    /// </summary>
    public bool IsTransferLocked()
    {
        return (TransferState == 2 || _retiring == true);
    }

    /// <summary>
    /// Only players in state 0 who are not retiring can be approached without being listed.
    /// </summary>
    public bool IsPoachable()
    {
        return (TransferState == 0 && _retiring == false);
    }
    public bool IsOnLoan()
    {
        return (TransferState == 3);
    }

    /// <summary>
    /// Listed players are unlisted first, then ListedValue is reused to hold the wage for the loan.
    /// </summary>
    public void LoanOut()
    {
        if (IsTransferListed())
        {
            Unlist();
        }
        ListedValue = Wage;
        TransferState = 3;
    }

    /// <summary>
    /// Only the loan state is cleared, so calling this on a player not on loan changes nothing.
    /// </summary>
    public void RemoveFromLoan()
    {
        if (IsOnLoan())
        {
            TransferState = 0;
        }
    }

    /// <summary>
    /// Loans survive the reset; a listed player is taken off the market before the state returns to
    /// 0.
    /// </summary>
    public void ResetPlayerTransferState()
    {
        if (TransferState == 3) //Loan
        {
            return;
        }
        if (TransferState == 1) //Received a bid, off the list
        {
            Unlist();
        }
        TransferState = 0;
    }

    public void SetRetiring(bool value)
    {
        _retiring = value;
    }

    /// <summary>
    /// Drops the club reference and retiring flag and moves ClubID to the special retired ID, but
    /// leaves LastClubID, wage and contract fields as they were.
    /// </summary>
    public void Retire()
    {
        this._currentClub = null;
        this._retiring = false;
        this.ClubID = (int)Utils.SpecialClubIDs.Retired;
    }

    /// <summary>
    /// Only players aged 33 or more can retire; chance is 0..99, so a goalkeeper of 35 retires when
    /// it is below 24 and an outfielder of 35 when it is below 45, and an outfielder of 39 or older
    /// always retires.
    /// </summary>
    public void FreeAgentRetirementCheck()
    {
        if (GetAge() >= 33)
        {
            int chance = UnityEngine.Random.Range(0, 100);
            if (Position == PlayingPosition.GK)
            {
                if (chance < (GetAge() - 32) * 8)
                {
                    Retire();
                }
            }
            else
            {
                if (chance < (GetAge() - 32) * 15)
                {
                    Retire();
                }
            }
        }
    }

    /// <summary>
    /// Moves ClubID up by one only while it lies strictly between AirDrop and zero; values at or
    /// below AirDrop, zero and positive IDs are left alone.
    /// </summary>
    public void IncrementClubID() //For air drop contracts
    {
        if (this.ClubID < 0 && this.ClubID > (int)Utils.SpecialClubIDs.AirDrop)
        {
            this.ClubID += 1;
        }
    }

    /// <summary>
    /// Parses the saved contract strings with the game's date culture; a string that fails to parse
    /// leaves the matching date at its default value.
    /// </summary>
    public void InitialiseContract()
    {
        DateTime.TryParse(ContractStart, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out _contractStartDate);
        DateTime.TryParse(ContractEnd, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out _contractEndDate);
    }
    /// <summary>
    /// The start text is month/day/year without padding, while the end text always uses June 30 of
    /// the end year even though the stored end date keeps its exact day; a new contract also clears
    /// the refusal to renew.
    /// </summary>
    public void SetContract(DateTime startDate, DateTime endDate)
    {
        _contractStartDate = startDate;
        _contractEndDate = endDate;
        ContractStart = _contractStartDate.Month.ToString() + "/" + _contractStartDate.Day.ToString() + "/" + _contractStartDate.Year.ToString();
        ContractEnd = "06/30/" + _contractEndDate.Year.ToString();
        _wontRenew = false;
    }
    public void SetWontRenewContract()
    {
        _wontRenew = true;
    }

    /// <summary>
    /// Retiring players also report that they won't renew.
    /// </summary>
    public bool GetWontRenewContract()
    {
        return _wontRenew || _retiring;
    }

    /// <summary>
    /// The new term runs from today, while the end date grows from the old end date rather than
    /// from today, e.g. a contract ending next summer extended by 2 ends three summers from now.
    /// </summary>
    public void ExtendContract(int years)
    {
        _contractStartDate = DateManager.GetDate();
        ContractStart = _contractStartDate.Month.ToString() + "/" + _contractStartDate.Day.ToString() + "/" + _contractStartDate.Year.ToString();
        _contractEndDate = _contractEndDate.AddYears(years);
        ContractEnd = "06/30/" + _contractEndDate.Year.ToString();
        _wontRenew = false;
    }

    /// <summary>
    /// Maps Overall onto an exponential wage curve: scaledRating runs from -1.4 at 40 or below to
    /// 0.2 at 88 or above; Overall 70 gives -0.4, 45000 * 2^-4 + 50 = 2862.5; Overall 40 gives
    /// about 53, lifted to 150; Overall 82 gives 0 and takes the upper branch, 45000 * (1 + 2) =
    /// 135000; Overall 88 gives 45000 * (4 + 2) = 270000.
    /// </summary>
    public float GetMinimumWage()
    {
        float scaledRating = Mathf.Clamp((Overall - 40.0f) / 30.0f, 0.0f, 1.6f) - 1.4f;
        float minimumWage;
        if (scaledRating < 0)
        {
            minimumWage = Mathf.Max(45000.0f * Mathf.Pow(2.0f, 10.0f * scaledRating) + 50.0f, minPlayerWage);
        }
        else
        {
            minimumWage = Mathf.Max(45000.0f * (Mathf.Pow(2.0f, 10.0f * scaledRating) + 2.0f), 100.0f);
        }
        // The clamp's lower bound is the unrounded wage itself, so rounding can only push the
        // result up, and the result never exceeds 270000.
        minimumWage = Mathf.Clamp(Utils.RoundToSignificantFigure(minimumWage), minimumWage, 270000.0f);
        return minimumWage;
    }

    /// <summary>
    /// Days left on the contract, zero for free agents and for contracts already past their end.
    /// </summary>
    public int GetRemainingContractDays()
    {
        if (this.ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
        {
            return 0;
        }
        return UnityEngine.Mathf.Max(_contractEndDate.Subtract(DateManager.GetDate()).Days, 0);
    }
    public int GetRemainingContractWeeks()
    {
        if (this.ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
        {
            return 0;
        }
        return UnityEngine.Mathf.Max(_contractEndDate.Subtract(DateManager.GetDate()).Days / 7, 0);
    }
    /// <summary>
    /// Uses 30-day months, so 365 days left reads as 12 months.
    /// </summary>
    public int GetRemainingContractMonths()
    {
        if (this.ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
        {
            return 0;
        }
        return UnityEngine.Mathf.Max(_contractEndDate.Subtract(DateManager.GetDate()).Days / 30, 0);
    }

    /// <summary>
    /// Days of contract below which a player refuses to talk, Overall rounded down plus 15 plus
    /// age, e.g. 70 + 15 + 25 = 110.
    /// </summary>
    public int GetDaysToContractDeadline()
    {
        float val = this.GetRoundedOverallRating() * 1 + 15 + this.GetAge();
        return (int)val;
    }

    /// <summary>
    /// Youth players are removed from YouthManager before any move; ClubID and _currentClub are
    /// always updated together here.
    /// </summary>
    public void SetClub(Club club)
    {
        if (this.ClubID == (int)Utils.SpecialClubIDs.Youth)
        {
            YouthManager.RemoveYouth(this);
        }

        if (club == null)
        {
            // Release to free agency remembers the old club, rerolls morale to a whole number from
            // 40 to 60, and sets the wage to zero.
            this.LastClubID = this.ClubID;
            ClubID = (int)Utils.SpecialClubIDs.FreeAgent;
            this.morale = UnityEngine.Random.Range(40, 61);
            this.Wage = 0;
        }
        else
        {
            // LastClubID changes only when the player leaves a real club for a different one and
            // that club is not already his last one, so a free agent signing keeps the club he was
            // released by.
            if (ClubID != (int)Utils.SpecialClubIDs.FreeAgent && ClubID != club.ClubID && LastClubID != club.ClubID)
            {
                this.LastClubID = this.ClubID;
            }
            this.ClubID = club.ClubID;
        }
        this._currentClub = club;
    }

    public void SetAsUserYouth()
    {
        ClubID = (int)Utils.SpecialClubIDs.Youth;
    }

    public Club GetClub()
    {
        return _currentClub;
    }

    /// <summary>
    /// Start and end times of -1 mark a match he did not take part in, which UpdateSeasonStats
    /// counts as not played.
    /// </summary>
    public void ClearLastMatchStats()
    {
        _lastMatchStats._assists = 0;
        _lastMatchStats._shots = 0;
        _lastMatchStats._successfulPasses = 0;
        _lastMatchStats._failedPasses = 0;
        _lastMatchStats._tookPenalty = false;
        _lastMatchStats._goals = 0;
        _lastMatchStats._yellowCards = 0;
        _lastMatchStats._redCards = 0;
        _lastMatchStats._startTime = -1;
        _lastMatchStats._endTime = -1;
        _lastMatchStats._fouls = 0;
    }

    /// <summary>
    /// Folds the last match into the season totals; call it before ClearLastMatchStats, which wipes
    /// the figures it adds.
    /// </summary>
    public void UpdateSeasonStats()
    {
        if (_lastMatchStats == null)
        {
            return;
        }
        // A start time of zero or more counts as an appearance.
        if (_lastMatchStats._startTime >= 0)
        {
            _seasonStats._matchesPlayed++;
        }
        _seasonStats._shots += _lastMatchStats._shots;
        _seasonStats._assists += _lastMatchStats._assists;
        _seasonStats._successfulPasses += _lastMatchStats._successfulPasses;
        _seasonStats._failedPasses += _lastMatchStats._failedPasses;
        _seasonStats._goals += _lastMatchStats._goals;
        _seasonStats._yellowCards += _lastMatchStats._yellowCards;
        _seasonStats._redCards += _lastMatchStats._redCards;
        _seasonStats._fouls += _lastMatchStats._fouls;
        // Only a start after minute zero counts as coming off the bench.
        if (_lastMatchStats._startTime > 0)
        {
            _seasonStats._subbedOn++;
        }
    }

    /// <summary>
    /// Counts a chance to be picked only when the player is neither suspended nor injured.
    /// </summary>
    public void UpdateAvailabilityStat()  //Called weekly, matchday before, for user; called after league matches, for AI
    {
        if (!IsSuspended() && !IsInjured())
        {
            _seasonStats._matchesAvailableForSelection++;
        }
    }

    public PlayerSeasonStats GetSeasonStats()
    {
        return _seasonStats;
    }

    public void ResetSeasonStats()
    {
        _seasonStats._matchesPlayed = 0;
        _seasonStats._assists = 0;
        _seasonStats._shots = 0;
        _seasonStats._successfulPasses = 0;
        _seasonStats._failedPasses = 0;
        _seasonStats._goals = 0;
        _seasonStats._yellowCards = 0;
        _seasonStats._redCards = 0;
        _seasonStats._matchesAvailableForSelection = 0;
        _seasonStats._fouls = 0;
        _seasonStats._subbedOn = 0;
    }

    /// <summary>
    /// Clears the season totals and sets fitness to 40 for the new season.
    /// </summary>
    public void NewSeason()
    {
        ResetSeasonStats();
        Fitness = 40;
    }

    /// <summary>
    /// Groups the nine positions into four roles; an unknown position logs an error and is treated
    /// as a goalkeeper.
    /// </summary>
    public PlayerRole GetRole()
    {
        switch (this.Position)
        {
            case PlayingPosition.GK:
                return PlayerRole.GoalKeeper;
            case PlayingPosition.CB:
                return PlayerRole.Defender;
            case PlayingPosition.FB:
                return PlayerRole.Defender;
            case PlayingPosition.CDM:
                return PlayerRole.Midfielder;
            case PlayingPosition.CM:
                return PlayerRole.Midfielder;
            case PlayingPosition.CAM:
                return PlayerRole.Midfielder;
            case PlayingPosition.WM:
                return PlayerRole.Midfielder;
            case PlayingPosition.CF:
                return PlayerRole.Forward;
            case PlayingPosition.WF:
                return PlayerRole.Forward;
            default:
                Debug.LogError("Player has no valid role");
                return PlayerRole.GoalKeeper;
        }
    }
    public string GetRoleString()
    {
        return GetRoleString(Position);
    }

    /// <summary>
    /// Short localized role label for a position; an unknown position logs an error and returns
    /// null.
    /// </summary>
    public static string GetRoleString(PlayingPosition position)
    {
        switch (position)
        {
            case PlayingPosition.GK:
                return ScriptLocalization.POSGK;
            case PlayingPosition.CB:
            case PlayingPosition.FB:
                return ScriptLocalization.POSDEF;
            case PlayingPosition.CDM:
            case PlayingPosition.CM:
            case PlayingPosition.WM:
            case PlayingPosition.CAM:
                return ScriptLocalization.POSMID;
            case PlayingPosition.WF:
            case PlayingPosition.CF:
                return ScriptLocalization.POSFOR;
            default:
                Debug.LogError("Player has no valid role");
                return null;
        }
    }

    /// <summary>
    /// Localized short name of the exact position; unknown positions log an error and return null.
    /// </summary>
    public static string GetExactRoleString(PlayingPosition position)
    {
        switch (position)
        {
            case PlayingPosition.GK:
                return ScriptLocalization.GoalkeeperShort;
            case PlayingPosition.CB:
                return ScriptLocalization.CenterBackShort;
            case PlayingPosition.FB:
                return ScriptLocalization.FullBackShort;
            case PlayingPosition.CDM:
                return ScriptLocalization.CenterDefensiveMidfieldShort;
            case PlayingPosition.CM:
                return ScriptLocalization.CenterMidfieldShort;
            case PlayingPosition.CAM:
                return ScriptLocalization.CenterAttackingMidfieldShort;
            case PlayingPosition.WM:
                return ScriptLocalization.WideMidfieldShort;
            case PlayingPosition.CF:
                return ScriptLocalization.CenterForwardShort;
            case PlayingPosition.WF:
                return ScriptLocalization.WideForwardShort;
            default:
                Debug.LogError("Player has no valid role");
                return null;
        }
    }

    /// <summary>
    /// Parses the birth date once and caches it; a date that fails to parse is replaced with a
    /// fixed fallback and the method runs again, which then succeeds.
    /// </summary>
    public int GetAge()
    {
        if (!_dobInitialised)
        {
            _dobInitialised = DateTime.TryParse(DateOfBirth, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out _dob);
            if (!_dobInitialised)
            {
                DateOfBirth = "1993-03-30";
                Debug.LogError("Player " + PlayerName + " has invalid birth date of: " + DateOfBirth);
                return GetAge();
            }
        }
        // One is taken off the year difference until the day of year reaches the birthday, e.g.
        // today at day 120 with a birthday at day 150 gives the year difference minus one.
        if (DateManager.GetDate().DayOfYear >= _dob.DayOfYear)
        {
            return DateManager.GetDate().Year - _dob.Year;
        }
        else
        {
            return DateManager.GetDate().Year - (_dob.Year + 1);
        }
    }

    /// <summary>
    /// Remembers where the player stands and refreshes _activeRating for that spot; the no-argument
    /// weighting getters read the stored location.
    /// </summary>
    public void SetActivePosition(sbyte index, PitchCoord pos)
    {
        _lastActiveIndex = index;
        _lastActivePos = pos;
        UpdateActiveRating(pos);
    }

    public sbyte GetLastActiveIndex()
    {
        return _lastActiveIndex;
    }

    public PitchCoord GetLastActivePosition()
    {
        return _lastActivePos;
    }

    /// <summary>
    /// Sets the per-tick fitness drain from age, brings fitness up to date, then rebuilds the stat
    /// modifier from the new fitness.
    /// </summary>
    public void UpdateMatchModifiers()
    {
        _fitnessDecrement = (GetAge() / -100.0f);
        UpdateFitnessLevel();
        // Morale 100 and fitness 100 give 1.0 * 1.025 = 1.025; morale 0 and fitness 0 give 0.88 *
        // 0.9 = 0.792.
        _statModifier = (0.0012f * Morale + 0.88f) * (0.9f + Fitness * 0.00125f);
    }

    /// <summary>
    /// Adds the fitness regained since the last update, about 100 / age per day, capped at 100;
    /// injured players are skipped and keep their old update day.
    /// </summary>
    public void UpdateFitnessLevel()
    {
        if (_injuryIndex >= 0) return;  //No fitness gain for injured players
        int today = DateManager.GetDayIndex();
        if (today < _lastFitnessUpdate) //Failsafe
        {
            // If the day index has gone back, as it would when a new year restarts the count, the
            // stored day is moved a year earlier so the difference stays positive.
            _lastFitnessUpdate -= 365;
        }
        // Age 25 and 3 days since the last update give 100 / 25 * 3 = 12 points.
        Fitness += (100.0f / GetAge()) * (today - _lastFitnessUpdate);
        if (Fitness > 100)
        {
            Fitness = 100;
        }
        _lastFitnessUpdate = DateManager.GetDayIndex();
    }

    /// <summary>
    /// Daily heal for injured players at half the injury's daily rate; at 60 fitness the injury
    /// ends, fitness is held at 60, and the physio of the user's club reports the return.
    /// </summary>
    public void UpdateRecovery()
    {
        if (_injuryIndex >= 0)
        {
            float recoverAmount = GetDailyFitnessIncrease() / 2.0f;
            Fitness += recoverAmount;
            if (Fitness >= 60)
            {
                Fitness = 60;
                _injuryIndex = -1;
                if (_currentClub != null && _currentClub == GameManager.Instance.GetMyClub())
                {
                    Staff physio = _currentClub.GetStaffMember(StaffType.Physiotherapist);
                    if (physio != null)
                    {
                        PanelManager.Instance.ShowTickerTapeMessage(physio, TickerTapeEntry.TickerTapePanelType.PhysioPlayerReturn, ScriptLocalization.ButtonOkay, ScriptLocalization.ViewInjuredPlayers, 0, PlayerID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes pending rehab requests for this player, then, if still injured below 60, moves
    /// fitness halfway to 60.
    /// </summary>
    public void HalfDaysToRecovery()
    {
        TickerTapeList.RemoveEntriesOfType(TickerTapeEntry.TickerTapePanelType.ManagerRequestPlayerRehab, this.PlayerID);
        if (_injuryIndex < 0 || Fitness >= 60)
        {
            return;
        }
        float recoverRate = GetDailyFitnessIncrease();
        float daysNeeded = (60 - Fitness) / recoverRate;
        // With daysNeeded = (60 - Fitness) / rate this adds (60 - Fitness) / 2, e.g. 20 becomes 40
        // whatever the rate.
        Fitness += recoverRate * (daysNeeded / 2.0f);
        Fitness = Mathf.Min(Fitness, 100.0f);
    }

    /// <summary>
    /// Days of recovery left at the full daily rate, rounded to the nearest day; zero for fit
    /// players and for those already at 60.
    /// </summary>
    public int GetEstimatedDaysLeftUntilRecovery()
    {
        if (_injuryIndex < 0 || Fitness >= 60)
        {
            return 0;
        }
        float recoverRate = GetDailyFitnessIncrease();
        float daysNeeded = (60 - Fitness) / recoverRate;
        return (int)Mathf.Round(daysNeeded);
    }

    /// <summary>
    /// Up to 7 days reads as one week, under 91 days as whole weeks rounded up (20 days gives 3),
    /// longer spells as whole 30-day months rounded down (120 days gives 4).
    /// </summary>
    public string GetEstimatedDaysLeftUntilRecoveryString()
    {
        float daysNeeded = GetEstimatedDaysLeftUntilRecovery();
        if (daysNeeded <= 7)
        {
            return string.Format(ScriptLocalization.Up_to_1_week);
        }
        else if (daysNeeded < 91)
        {
            int weeksNeeded = Mathf.CeilToInt(daysNeeded / 7.0f);
            return string.Format(ScriptLocalization.Approx__0__weeks, weeksNeeded);
        }
        else
        {
            int monthsNeeded = Mathf.FloorToInt(daysNeeded / 30.0f);
            return string.Format(ScriptLocalization.Approx__0__months, monthsNeeded);
        }
    }

    /// <summary>
    /// Today plus the estimated recovery days, formatted month/day/year.
    /// </summary>
    public string GetReturnDate()
    {
        DateTime returnDate = DateManager.GetDate();
        returnDate = returnDate.AddDays(GetEstimatedDaysLeftUntilRecovery());
        return returnDate.ToString("M/d/yyyy");
    }

    /// <summary>
    /// Heal rate of the current injury, scaled by the club's healing modifier when the player has a
    /// club.
    /// </summary>
    private float GetDailyFitnessIncrease()
    {
        float healingModifier = 1.0f;
        if (_currentClub != null)
        {
            healingModifier = _currentClub.GetHealingModifier();
        }
        return InjuryData.GetInjuryHealRate(_injuryIndex) * healingModifier;
    }

    /// <summary>
    /// True for an injured player at or below 60 who would pass 60 within seven days at the full
    /// daily rate.
    /// </summary>
    public bool WillReturnToTrainingThisWeek()
    {
        if (_injuryIndex < 0)
        {
            return false;
        }
        float recoverRate = GetDailyFitnessIncrease() * 7;
        if (Fitness <= 60 && Fitness + recoverRate > 60)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds a signed change to Morale, clamps it to 0..100 and rebuilds the stat modifier; unlike
    /// AdjustMorale it leaves the won't-renew flag alone.
    /// </summary>
    public void ApplyMoraleChange(float change)
    {
        Morale += change;
		MoraleChange = change;
        if (Morale > 100)
        {
            Morale = 100;
        }
        else if (Morale < 0)
        {
            Morale = 0;
        }
        ////Re calculate stat modifier after morale has changed
        _statModifier = (0.0012f * Morale + 0.88f) * (0.9f + Fitness * 0.00125f);
    }

    /// <summary>
    /// Adds a signed change to fitness, clamps it to 0..100 and rebuilds the stat modifier so the
    /// withMods ratings reflect it.
    /// </summary>
    public void ApplyFitnessChange(float change)
    {
        Fitness += change;
        if (Fitness > 100)
        {
            Fitness = 100;
        }
        else if (Fitness < 0)
        {
            Fitness = 0;
        }
        ////Re calculate stat modifier after fitness has changed
        _statModifier = (0.0012f * Morale + 0.88f) * (0.9f + Fitness * 0.00125f);
    }

    public bool IsInjured()
    {
        return _injuryIndex >= 0;
    }

    /// <summary>
    /// Drains more fitness near the ball and more out of possession, since the divisor is 750 with
    /// the ball and 250 without.
    /// </summary>
    public void ApplyFitnessChange(int distanceFromBall, bool inPoss)
    {
        float coeffecient = 1.0f;
        if (inPoss)
        {
            coeffecient = 750.0f;
        }
        else
        {
            coeffecient = 250.0f;
        }
        // _fitnessDecrement is negative, so age 25 ten units from the ball gives 40 * -0.25 / 750
        // = -0.0133 in possession and -0.04 out of it; from 49 units away on, the multiplier stays
        // 1.
        float change = (Mathf.Max(50 - distanceFromBall, 1) * _fitnessDecrement) / coeffecient;
        ApplyFitnessChange(change);
    }
    /// <summary>
    /// Applies one whole tick of the age-based drain set by UpdateMatchModifiers.
    /// </summary>
    public void DecrementFitness()
    {
        ApplyFitnessChange(_fitnessDecrement);
    }

    /// <summary>
    /// Boost for the stat the user has chosen as training focus: 1.03 by default, plus 0.025 per
    /// point the coach's rating exceeds the club rating, e.g. coach 70 at a club of 60 gives 1.28.
    /// </summary>
    private float GetTrainingFocusMultiplier()
    {
        //Training Focus
        float trainingModifier = 1.03f;
        if (GetClub() == null)
        {
            return trainingModifier;
        }
        Staff coach = GetClub().GetStaffMember(StaffType.Coach);
        if (coach == null)
        {
            return trainingModifier;
        }
        float trainingVar = (coach.Rating - GetClub().GetClubRating()) * 0.025f;
        trainingModifier += trainingVar;
        return trainingModifier;
    }
    public float GetGoalkeeping(bool withMods)
    {
        return GetGoalkeeping(withMods, 1.0f);
    }
    /// <summary>
    /// With mods the stat is scaled by the stat modifier and match modifier and clamped to 0..200;
    /// goalkeeping never gets a training focus boost.
    /// </summary>
    public float GetGoalkeeping(bool withMods, float matchMod)
    {
        if (withMods)
        {
            return Mathf.Clamp(_statModifier * matchMod * Goalkeeping, 0.0f, 200.0f);
        }
        else
        {
            return Goalkeeping;
        }
    }
    public float GetDefense(bool withMods)
    {
        return GetDefense(withMods, 1.0f);
    }
    /// <summary>
    /// Same scaling as goalkeeping, then the focus boost applies when the current user's training
    /// focus is 0; that check reads the user's setting for every player.
    /// </summary>
    public float GetDefense(bool withMods, float matchMod)
    {
        float rating;
        if (withMods)
        {
            rating = Mathf.Clamp(_statModifier * matchMod * Defending, 0.0f, 200.0f);
        }
        else
        {
            rating = Defending;
        }
        if (DataManager.Instance.CurrentUser.TrainingFocus == 0) //Defending
        {
            rating *= GetTrainingFocusMultiplier();
        }
        return rating;
    }
    public float GetPossession(bool withMods)
    {
        return GetPossession(withMods, 1.0f);
    }
    public float GetPossession(bool withMods, float matchMod)
    {
        float rating;
        if (withMods)
        {
            rating = Mathf.Clamp(_statModifier * matchMod * Midfielding, 0.0f, 200.0f);
        }
        else
        {
            rating = Midfielding;
        }
        // Focus 1 boosts midfielding, 2 attacking and 3 finishing in the getters below.
        if (DataManager.Instance.CurrentUser.TrainingFocus == 1) //Midfielding
        {
            rating *= GetTrainingFocusMultiplier();
        }
        return rating;
    }
    public float GetAttacking(bool withMods)
    {
        return GetAttacking(withMods, 1.0f);
    }
    public float GetAttacking(bool withMods, float matchMod)
    {
        float rating;
        if (withMods)
        {
            rating = Mathf.Clamp(_statModifier * matchMod * Attacking, 0.0f, 200.0f);
        }
        else
        {
            rating = Attacking;
        }
        if (DataManager.Instance.CurrentUser.TrainingFocus == 2) //Attacking
        {
            rating *= GetTrainingFocusMultiplier();
        }
        return rating;
    }
    public float GetFinishing(bool withMods)
    {
        return GetFinishing(withMods, 1.0f);
    }
    public float GetFinishing(bool withMods, float matchMod)
    {
        float rating;
        if (withMods)
        {
            rating = Mathf.Clamp(_statModifier * matchMod * Finishing, 0.0f, 200.0f);
        }
        else
        {
            rating = Finishing;
        }
        if (DataManager.Instance.CurrentUser.TrainingFocus == 3) //Finishing
        {
            rating *= GetTrainingFocusMultiplier();
        }
        return rating;
    }

    //Receivable zone is usually 0 for defenders and 4 for midfielders, 6 for forwards
    public float GetReceiverValue(float zone, float matchMod)
    {
        // Result is the active rating scaled by the stat modifier and the given match modifier.
        return _activeRating * _statModifier * (matchMod);
    }

    public void UpdateOverallRating()
    {
    }

    /// <summary>
    /// Rating for a pitch spot: goalkeeping plus 2 on row 0, otherwise a weighted mix of defending,
    /// midfielding and the mean of attacking and finishing, with weights set by the row.
    /// </summary>
    public void UpdateActiveRating(PitchCoord pos)
    {
	    if(pos.y == 0)
        {
            _activeRating = Goalkeeping + 2.0f;
        }
        else
        {
            // The weights stay positive, defending from 0.15 to 2, midfield from 0.2 to 3, attack
            // from 0.25 to 2; row 14 gives 0.575, 3 and 0.575, about 72% midfielding, while row 6
            // gives 2, 0.2 and 0.25, about 82% defending.
            float defFactor = 2.0f -(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(pos.y - 7, 0))) - 1);
            float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max( Mathf.Abs(14.0f-pos.y), 0))) - 1);
            float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f-(pos.y+7), 0))) - 1);
            float denom = defFactor + midFactor + attFactor;
		    // Rounded to a whole number before the width bonus is added.
		    _activeRating = Mathf.Round((defFactor * Defending + midFactor * Midfielding + attFactor * ((Attacking + Finishing) / 2.0f)) / denom);
            // Columns 4 to 16 are central; wide positions gain 2 outside that band and lose 2
            // inside it, other positions the other way round.
            if (IsWidePlayer())
            {
                if (pos.x < 4 || pos.x > 16)
                {
                    _activeRating += 2.0f;
                }
                else
                {
                    _activeRating -= 2.0f;
                }
            }
            else
            {
                if (pos.x > 3 && pos.x < 17)
                {
                    _activeRating += 2.0f;
                }
                else
                {
                    _activeRating -= 2.0f;
                }
            }
	    }
    }

    /// <summary>
    /// Generic market value: a club-relative multiplier of at least 0.15, times 0.8, times the
    /// club's average wage, rating and a factor per squad status; players without a club or status
    /// are worth 0.
    /// </summary>
    public int GetGenericPlayerValuation()
    {
        int val;
        if (_currentClub == null)
        {
            val = 0;
        }
        else
        {
            float tweak = 0.0f;
            if (_squadStatus == SquadStatus.Prospects)
            {
                // Prospects are judged on the mean of Overall and Potential against the club
                // rating, at 2% per point.
                tweak = Mathf.Max(0.15f, 1.0f + ((Overall + Potential) / 2.0f - (_currentClub.GetClubRating())) * 0.02f);
            }
            else
            {
                if (Overall > _currentClub.GetClubRating())
                {
                    // Players above the club rating gain 4% per point and lose 11% per year over
                    // 28, e.g. Overall 70 at a club of 65, aged 30: 1 + 0.2 - 0.22 = 0.98.
                    tweak = Mathf.Max(0.15f, 1.0f + (Overall - _currentClub.GetClubRating()) * 0.04f + Mathf.Min(0, (28 - GetAge())) * 0.11f);
                }
                else
                {
                    tweak = Mathf.Max(0.15f, 1.0f + (Overall - _currentClub.GetClubRating()) * 0.06f + Mathf.Min(0, (28 - GetAge())) * 0.11f);
                }
            }
            // Applied after the 0.15 floor, so the smallest multiplier is 0.12; continuing the
            // example, 0.98 becomes 0.784, and an average wage of 10000 for a first-stringer gives
            // 10000 * 70 * 0.784 * 5 = 2,744,000 before rounding.
            tweak *= 0.8f;
            switch (_squadStatus)
            {
                case SquadStatus.FirstString:
                    val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 5);
                    break;
                case SquadStatus.Reserves:
                    val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 5);
                    break;
                case SquadStatus.Prospects:
                    val = (int)(_currentClub._financeController.GetAverageWage() * ((Overall + Potential) / 2.0f) * (tweak) * 3);
                    break;
                case SquadStatus.Surplus:
                    val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 5);
                    break;
                default:
                    val = 0;
                    break;
            }
        }
        val = (int)Utils.RoundToSignificantFigure(val);
        return val;

    }

    /// <summary>
    /// Same shape as GetGenericPlayerValuation but with a 0.05 floor and factors that depend on
    /// whether the player is listed; listing lowers every factor, so a listed first-stringer costs
    /// a quarter of his unlisted fee (1.5 against 6).
    /// </summary>
    public int GetMinTransferFee(bool listed)
    {
        int val;
        if (_currentClub == null)
        {
            val = 0;
        }
        else
        {
            float tweak = 0.0f;
            if (_squadStatus == SquadStatus.Prospects)
            {
                tweak = Mathf.Max(0.05f, 1.0f + ((Overall + Potential) / 2.0f - (_currentClub.GetClubRating())) * 0.02f);
            }
            else
            {
                if (Overall > _currentClub.GetClubRating())
                {
                    tweak = Mathf.Max(0.05f, 1.0f + (Overall - _currentClub.GetClubRating()) * 0.04f + Mathf.Min(0, (28 - GetAge())) * 0.11f);
                }
                else
                {
                    tweak = Mathf.Max(0.05f, 1.0f + (Overall - _currentClub.GetClubRating()) * 0.06f + Mathf.Min(0, (28 - GetAge())) * 0.11f);
                }
            }
            tweak *= 0.8f;
            switch (_squadStatus)
            {
                case SquadStatus.FirstString:
                    if (listed)
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 1.5f);
                    }
                    else
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 6);
                    }
                    break;
                case SquadStatus.Reserves:
                    if (listed)
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 2.0f);
                    }
                    else
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 4.0f);
                    }
                    break;
                case SquadStatus.Prospects:
                    if (listed)
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * ((Overall + Potential) / 2.0f) * (tweak) * 2.0f);
                    }
                    else
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * ((Overall + Potential) / 2.0f) * (tweak) * 3.0f);
                    }
                    break;
                case SquadStatus.Surplus:
                    if (listed)
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 2.0f);
                    }
                    else
                    {
                        val = (int)(_currentClub._financeController.GetAverageWage() * (Overall) * (tweak) * 3.0f);
                    }
                    break;
                default:
                    val = 0;
                    break;
            }
        }
        val = (int)Utils.RoundToSignificantFigure(val);
        return val;

    }

    /// <summary>
    /// Scales the minimum fee by contract length, months / 12 / 2.5 + 0.2: two years left gives
    /// 1.0, six months 0.4 and none 0.2; a listed player's result is capped at his asking price,
    /// then rounded to the nearest 100.
    /// </summary>
    public int GetMinFeeThatTheClubWillAccept()
    {
        float normalizedCurrentContractLength = this.GetRemainingContractMonths() / 12.0f;
        normalizedCurrentContractLength = normalizedCurrentContractLength / 1 / 2.5f + 0.2f;
        float val = GetMinTransferFee(this.IsTransferListed()) * normalizedCurrentContractLength;
        if (IsTransferListed() && val > this.ListedValue)
        {
            val = this.ListedValue;
        }
        return RoundWage(val, 100);
    }

    /// <summary>
    /// Value to a given club: under-21s are priced on the mean of Overall and Potential times 3;
    /// others on Overall times 5, with 3% or 5% per point against the club rating and 5% off per
    /// year over 29, the adjustment never going below -85%.
    /// </summary>
    public int GetBaseValueToClub(Club club)
    {
        if (this.GetAge() < 21)
        {
            return (int)(club._financeController.GetAverageWage() * ((Overall + Potential) / 2.0f) * (1.0f + Mathf.Max(-0.85f, ((Overall + Potential) / 2.0f - club.GetClubRating()) * 0.02f)) * 3);
        }
        else if (Overall > club.GetClubRating())
        {
            return (int)(club._financeController.GetAverageWage() * (Overall) * (1.0f + Mathf.Max(-0.85f, (Overall - club.GetClubRating()) * 0.03f + Mathf.Min(0, (29 - GetAge())) * 0.05f)) * 5);
        }
        else
        {
            return (int)(club._financeController.GetAverageWage() * (Overall) * (1.0f + Mathf.Max(-0.85f, (Overall - club.GetClubRating()) * 0.05f + Mathf.Min(0, (29 - GetAge())) * 0.05f)) * 5);
        }
    }
    /// <summary>
    /// Rounds down, so 69.9 counts as 69 in every threshold that uses it.
    /// </summary>
    public int GetRoundedOverallRating()
    {
        return Mathf.FloorToInt(this.Overall);
    }
    /// <summary>
    /// Random wage offer around the club's average wage: stronger players get 1.24 to 1.28 times it
    /// and 10 to 11% per point above the club rating, with that factor capped at 3; weaker players
    /// get 1.0 to 1.05 and lose about 5% per point, floored at 0.1; never below the minimum wage.
    /// </summary>
    public int GetWageEstimateForClub(Club club)
    {
        if (Overall > club.GetClubRating())
        {
            return Mathf.Max(minPlayerWage, (int)(club._financeController.GetAverageWage() * UnityEngine.Random.Range(1.24f, 1.28f) * UnityEngine.Mathf.Clamp(1 + (Overall - club.GetClubRating()) * UnityEngine.Random.Range(0.1f, 0.11f), 0.1f, 3)));
        }
        else
        {
            return Mathf.Max(minPlayerWage, (int)(club._financeController.GetAverageWage() * UnityEngine.Random.Range(1.0f, 1.05f) * UnityEngine.Mathf.Clamp(1 + (Overall - club.GetClubRating()) * UnityEngine.Random.Range(0.045f, 0.05f), 0.1f, 1.9f)));
        }
    }
    /// <summary>
    /// Works out the agent's opening demand and the lowest wage the player will take from
    /// biddingClub, starting from his present wage, or for free agents from a multiple of the
    /// minimum wage, then raising it by rating, the wage estimate, youth and, for his own club,
    /// morale.
    /// </summary>
    public void GetNewMinimumAndAgentDemands(Club biddingClub, out int agentDemands, out int minWage)
    {
        float minWage0; //Current Club Minimum wage
        if (biddingClub == _currentClub || biddingClub._squadController.IsLoanedOutFromThisClub(this))
        {
            minWage0 = this.wage * 1.0f;
            baseRatingModifier = 1.2f;
        }
        else if (_currentClub != null)
        {
            minWage0 = this.wage;
            baseRatingModifier = 1.2f;
        }
        else
        {
            // Free agents start from the minimum wage times 2.1 minus a fiftieth of every rating
            // point above 40, e.g. 1.6 at 65 and 1.1 at 90.
            float noNewWageAdjustment = 2.1f - (GetRoundedOverallRating() - 40.0f) / 50.0f;
            minWage0 = GetMinimumWage() * noNewWageAdjustment;
            baseRatingModifier = 1.3f;
        }

        // Six percent per point of rating over the bidding club, clamped to ±0.42, e.g. 70 against
        // 65 gives 0.3.
        float ratingAdjustmentFactor = (GetRoundedOverallRating() - biddingClub.GetClubRating()) * 0.06f;
        ratingAdjustmentFactor = Mathf.Clamp(ratingAdjustmentFactor, -0.42f, 0.42f);

        float wiggleRoom = ratingAdjustmentFactor / 3.0f;
        // A third of the rating factor, so after the earlier clamp it ends up between 0.08 and
        // 0.14; 0.3 gives 0.1.
        wiggleRoom = Mathf.Clamp(wiggleRoom, 0.08f, 0.28f); //How much they negotiate

        // Adds the base modifier chosen above, so the example 0.3 becomes 1.5 for the current club
        // or a player at another club and 1.6 for a free agent.
        ratingAdjustmentFactor += this.baseRatingModifier;

        if (biddingClub == _currentClub)  //don't negotiate with your own player
        {
            ratingAdjustmentFactor = Mathf.Clamp(ratingAdjustmentFactor, 1.2f, 2.5f);
        }
        else
        {
            ratingAdjustmentFactor = Mathf.Clamp(ratingAdjustmentFactor, 1.3f, 2.5f);
        }

        float demand0;
        if (biddingClub == _currentClub || biddingClub._squadController.IsLoanedOutFromThisClub(this))
        {
            // Half the gap to the club's wage estimate, divided by 1.5, is added later; for his
            // own or loaning club a lower estimate adds nothing, while for other clubs a negative
            // gap lowers the starting wage.
            demand0 = GetWageEstimateForClub(biddingClub) - minWage0;
            demand0 /= 1.5f;
            if (demand0 < 0)
            {
                demand0 = 0;
            }
        }
        else
        {
            demand0 = GetWageEstimateForClub(biddingClub) - minWage0;
            demand0 /= 1.5f;
        }


        minWage0 += demand0;
        // A rating factor of 1.5 multiplies the wage by 1 + 0.5 / 3 = 1.167.
        minWage0 *= (ratingAdjustmentFactor - 1.0f) / 3.0f + 1.0f;
        // Younger players ask more, 1.2 at age 20 and 1.25 at 18 or under, while from 26 up the
        // factor is held at 0.98.
        float wageMultiplierDueToYouth = (25 - GetAge()) / 25.0f + 1.0f;
        wageMultiplierDueToYouth = Mathf.Clamp(wageMultiplierDueToYouth, 0.98f, 1.25f);
        minWage0 *= wageMultiplierDueToYouth;
        // The agent's demand is the adjusted wage times the rating factor, at least 1.25 times the
        // minimum wage, rounded to the nearest 100.
        agentDemands = (int)(minWage0 * ratingAdjustmentFactor);
        agentDemands = RoundWage(Mathf.Max(agentDemands, (int)(GetMinimumWage() * 1.25f)), 100);

        if (biddingClub == _currentClub || biddingClub._squadController.IsLoanedOutFromThisClub(this))
        {
            // For his own or loaning club the minimum moves toward the agent's demand by the share
            // of morale missing, e.g. 20% of the gap at morale 80.
            float diff = agentDemands - minWage0;
            diff *= (1 - this.morale / 100.0f);
            minWage0 += diff;
        }
        // Other clubs can negotiate down to 70% of the demand plus the wiggle room, e.g. 80% for
        // wiggle 0.1, never below the minimum wage.
        float minWageWithWiggleRoom = (int)Mathf.Max(agentDemands * (0.70f + wiggleRoom), GetMinimumWage());

        if (biddingClub == _currentClub || biddingClub._squadController.IsLoanedOutFromThisClub(this))
        {
            float lossPercentage = 0.0f;
            float currentWage;
            // Over 30 the current wage he will accept drops by 5% a year, e.g. 15% at 33; the
            // final minimum is never below that figure.
            if (this.GetAge() > 30)
            {
                lossPercentage = (this.GetAge() - 30) * 0.05f;
                currentWage = this.wage - this.wage * lossPercentage;
            }
            else
            {
                currentWage = this.wage;
            }
            minWage0 = Mathf.Max(minWage0, currentWage);
        }
        else
        {
            minWage0 = Mathf.Max(minWage0, (int)minWageWithWiggleRoom);
        }
        // The minimum is rounded to the nearest 50.
        minWage = RoundWage(minWage0, 50);
    }
    /// <summary>
    /// Raise an unhappy player wants to stay when another club shows interest, 1.4 times his wage
    /// plus 5% per point that club is rated above his own, e.g. wage 10000 and a gap of 4 give
    /// 16000; zero when he has no club.
    /// </summary>
    public int GetDisgruntledWageDemand(Club interestedClub)
    {
        if (GetClub() == null)
        {
            return 0;
        }
        float otherClubAttractiveness = ((float)(interestedClub.GetClubRating() - GetClub().GetClubRating()));
        otherClubAttractiveness *= 0.05f;
        float wage = (this.Wage * (1.40f + otherClubAttractiveness));
        return RoundWage(wage, 50);
    }

    /// <summary>
    /// Rounds to the nearest multiple of roundBy, e.g. 12340 by 100 gives 12300.
    /// </summary>
    private int RoundWage(float wage, float roundBy)
    {
        wage = Mathf.Round(wage / roundBy) * roundBy;
        return (int)wage;
    }

    /// <summary>
    /// A rating of exactly zero is taken as never set and replaced with Overall, which is then
    /// cached.
    /// </summary>
    public float GetActiveRating() { if (_activeRating == 0){_activeRating = Overall;} return _activeRating; }
    /// <summary>
    /// Row weights used for the active rating, read at the location last given to
    /// SetActivePosition.
    /// </summary>
    public float GetDefensiveWeighting()
    {
	float defFactor = 2.0f -(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(_lastActivePos.y - 7, 0))) - 1);
	return defFactor;
    }
    public float GetPossessionWeighting()
    {
	float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max( Mathf.Abs(14.0f-_lastActivePos.y), 0))) - 1);
	return midFactor;
    }
    public float GetAttackWeighting()
    {
	float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f-(_lastActivePos.y+7), 0))) - 1);
	return attFactor;
    }
    /// <summary>
    /// Same weights for an explicit row number.
    /// </summary>
    public float GetDefensiveWeighting(float pos)
    {
	float defFactor = 2.0f -(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(pos - 7, 0))) - 1);
	return defFactor;
    }
    public float GetPossessionWeighting(float pos)
    {
	float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max( Mathf.Abs(14.0f-pos), 0))) - 1);
	return midFactor;
    }
    public float GetAttackWeighting(float pos)
    {
	float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f-(pos+7), 0))) - 1);
	return attFactor;
    }

    /// <summary>
    /// Full backs, wide midfielders and wide forwards count as wide for the column bonus.
    /// </summary>
    private bool IsWidePlayer()
    {
            if (this.Position == PlayingPosition.FB || this.Position == PlayingPosition.WM || this.Position == PlayingPosition.WF)
            {
                return true;
            }
            return false;
    }

    /// <summary>
    /// Same blend as the active rating but in hundredths, with ±200 for width, scaled by the stat
    /// modifier, and 300 off when the formation's role for that spot is not the player's position;
    /// e.g. 65.43 gives 6543, plus 200 centrally, 6743 at modifier 1, and 6443 out of position.
    /// </summary>
    public int GetSelectionRating(PitchCoord loc)
    {
        float defFactor = 2.0f -(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(loc.y - 7, 0))) - 1);
        float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max( Mathf.Abs(14.0f-loc.y), 0))) - 1);
        float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f-(loc.y+7), 0))) - 1);
        float denom = defFactor + midFactor + attFactor;
		float selectionRating = Mathf.Round((defFactor * Defending + midFactor * Midfielding + attFactor * ((Attacking + Finishing) / 2.0f)) / denom * 100);
        if (IsWidePlayer())
        {
             if (loc.x < 4 || loc.x > 16)
             {
                    selectionRating += 200;
             }
             else
             {
                    selectionRating -= 200;
             }
        }
        else
        {
            if (loc.x > 3 && loc.x < 17)
             {
                    selectionRating += 200;
             }
             else
             {
                    selectionRating -= 200;
             }
        }
        selectionRating *= _statModifier;
        if (FormationManager.GetRoleForPitchCoord(loc) != this.Position)
        {
            return (int)(selectionRating - 300);
        }
        else
        {
            return (int)selectionRating;
        }
    }

    /// <summary>
    /// Builds a random 17-year-old: rolls attributes around the target for the role, picks the
    /// best-fitting position, sets Potential from it, scales everything down to a current level,
    /// then replays monthly growth up to his age.
    /// </summary>
    public void GenerateAsNewPlayer(float targetPotential, PlayerRole targetRole, bool myClub = false)
    {
        // The target is held between 45 and 90.
        if (targetPotential > 90.0f)
        {
            targetPotential = 90.0f;
        }
        if (targetPotential < 45)
        {
            targetPotential = 45.0f;
        }
        switch (targetRole)
        {
            case PlayerRole.GoalKeeper:
                // Float Random.Range includes both ends; the key stat for the role is rolled near
                // the target and the rest derived from it, e.g. a defender of 70 gets midfielding
                // from 0.4 times that up to one point below.
                Goalkeeping = UnityEngine.Random.Range(targetPotential - 6.0f, targetPotential + 5.0f);
                Defending = UnityEngine.Random.Range(15.0f, 35.0f);
                Midfielding = UnityEngine.Random.Range(15.0f, 35.0f);
                Attacking = UnityEngine.Random.Range(15.0f, 35.0f);
                Finishing = UnityEngine.Random.Range(15.0f, 35.0f);
                break;
            case PlayerRole.Defender:
                Goalkeeping = UnityEngine.Random.Range(15.0f, 35.0f);
                Defending = UnityEngine.Random.Range(targetPotential - 2.0f, targetPotential + 6.0f);
                Midfielding = UnityEngine.Random.Range(Defending * 0.4f, Defending - 1.0f);
                Attacking = UnityEngine.Random.Range(Defending * 0.4f, Defending - 5.0f);
                Finishing = UnityEngine.Random.Range(Defending * 0.4f, Defending - 5.0f);
                break;
            case PlayerRole.Midfielder:
                Goalkeeping = UnityEngine.Random.Range(15.0f, 35.0f);
                Midfielding = UnityEngine.Random.Range(targetPotential - 2.0f, targetPotential + 6.0f);
                Defending = UnityEngine.Random.Range(Midfielding * 0.3f, Midfielding - 1.0f);
                Attacking = UnityEngine.Random.Range(Midfielding * 0.3f, Midfielding - 1.0f);
                Finishing = UnityEngine.Random.Range(Attacking - 5.0f, Mathf.Min(Attacking + 5.0f, Midfielding - 1.0f));
                break;
            case PlayerRole.Forward:
                Goalkeeping = UnityEngine.Random.Range(15.0f, 35.0f);
                Attacking = UnityEngine.Random.Range(targetPotential - 2.0f, targetPotential + 6.0f);
                Finishing = UnityEngine.Random.Range(targetPotential - 2.0f, targetPotential + 6.0f);
                float inBetween = (Attacking + Finishing) / 2.0f;
                Defending = UnityEngine.Random.Range(inBetween * 0.4f, inBetween - 5.0f);
                Midfielding = UnityEngine.Random.Range(inBetween * 0.4f, inBetween - 1.0f);
                break;
        }

        //Roll for final position
        if (targetRole == PlayerRole.GoalKeeper)
        {
            // Keepers take their potential straight from goalkeeping plus 2, the same value
            // GetRatingForPosition gives for GK.
            Position = PlayingPosition.GK;
            Potential = Goalkeeping + 2;
        }
        else
        {
            // Candidate rows, matching the y of the canonical CB, FB, CDM, CM, CAM, WF and CF
            // spots in GetRatingForPosition, scored with the same blend as the active rating.
            float[] loctargets = new float[] { 6.0f, 8.0f, 12.0f, 14.0f, 16.0f, 19.0f, 21.0f };
            float bestFit = 0.0f;
            int bestIndex = 0;
            for (int i = 0; i < loctargets.Length; ++i)
            {
                float defFactor = 2.0f - (Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(loctargets[i] - 7.0f, 0))) - 1.0f);
                float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max(Mathf.Abs(14.0f - loctargets[i]), 0))) - 1.0f);
                float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f - (loctargets[i] + 7.0f), 0))) - 1.0f);
                float denom = defFactor + midFactor + attFactor;
                float fit = (defFactor * Defending + midFactor * Midfielding + attFactor * ((Attacking + Finishing) / 2.0f)) / denom;
                // Strictly greater wins, so a tie keeps the earlier, more defensive row.
                if (fit > bestFit)
                {
                    bestFit = fit;
                    bestIndex = i;
                }
            }
            bool initialCenterRoleWide = false;
            switch (bestIndex)
            {
                case 0:
                    // Integer Random.Range excludes the upper bound, so this is a 3 in 7 chance of
                    // a full back rather than a centre back; the later rolls give 3 in 8 for wide
                    // roles.
                    initialCenterRoleWide = UnityEngine.Random.Range(0, 7) < 3;
                    if (initialCenterRoleWide)
                    {
                        Position = PlayingPosition.FB;
                    }
                    else
                    {
                        Position = PlayingPosition.CB;
                    }
                    break;
                case 1:
                    Position = PlayingPosition.FB;
                    break;
                case 2:
                    Position = PlayingPosition.CDM;
                    break;
                case 3:
                    initialCenterRoleWide = UnityEngine.Random.Range(0, 8) < 3;
                    if (initialCenterRoleWide)
                    {
                        Position = PlayingPosition.WM;
                    }
                    else
                    {
                        Position = PlayingPosition.CM;
                    }
                    break;
                case 4:
                    //If no defining attributes, offensive atts highest -> wf, midf highest -> wm maybe wf
                    int roll = UnityEngine.Random.Range(0, 4);
                    // One roll in four turns an attacking midfield fit into a wide player, a
                    // forward if the attacking mean beats midfielding, otherwise a wide
                    // midfielder.
                    if (roll == 0)
                    {
                        if ((Attacking + Finishing) / 2.0f > Midfielding)
                        {
                            Position = PlayingPosition.WF;
                        }
                        else
                        {
                            Position = PlayingPosition.WM;
                        }
                    }
                    else
                    {
                        Position = PlayingPosition.CAM;
                    }
                    break;
                case 5:
                    Position = PlayingPosition.WF;
                    break;
                case 6:
                    initialCenterRoleWide = UnityEngine.Random.Range(0, 8) < 3;
                    if (initialCenterRoleWide)
                    {
                        Position = PlayingPosition.WF;
                    }
                    else
                    {
                        Position = PlayingPosition.CF;
                    }
                    break;
            }
            // Each canonical spot lies in its position's favoured width, so this includes the +2
            // width bonus.
            Potential = GetRatingForPosition(Position);
        }

        //Generate age
        int age = 17;
        // Age is 17 years plus 50 to 299 days, stored in the game's date culture; clearing the
        // cache makes GetAge parse the new date.
        DateTime birth = DateManager.GetDate();
        birth = birth.AddDays(-(365 * age + UnityEngine.Random.Range(50, 300)));
        DateOfBirth = birth.ToString("M/d/yyyy", DataManager.DateCulture);
        _dobInitialised = false;

        // One random factor from 0.55 to 0.85 scales every attribute, keeping their proportions.
        float decrease = 0.0f;
        decrease = UnityEngine.Random.Range(0.55f, 0.85f);
        Goalkeeping *= decrease;
        Defending *= decrease;
        Midfielding *= decrease;
        Attacking *= decrease;
        Finishing *= decrease;
        // Overall is scaled about the same 2-point offset the growth code uses, e.g. Potential 80
        // and factor 0.7 give 78 * 0.7 + 2 = 56.6.
        Overall = (Potential - 2.0f) * decrease + 2.0f;
        _cumulativeGrowth = 0.0f;
        Wage = 0;
        Fitness = 100;
        Morale = UnityEngine.Random.Range(70, 81);
        MoraleChange = 0.0f;
        Aggression = UnityEngine.Random.Range(20, 100);
        PreferredPlaystyle = (byte)UnityEngine.Random.Range(0, 5);
        ClubID = (int)Utils.SpecialClubIDs.FreeAgent;
        _currentClub = null;

        // Replays growth month by month from 192, the start of the age-16 band in
        // GetGrowthPercent, up to the player's present growth month, so he arrives already grown
        // for his age.
        for (int i = 192; i < GetGrowthMonth(); ++i)
        {
            ApplyGrowth(i);
        }
        _avatarID = Avatar.GetRandomSeed(0, 0);
        _potentialScouted = false;

        // Changes the first letter of the name to a random one; PlayerName must already hold at
        // least one character.
        PlayerName = Utils.GetRandomLetter() + PlayerName.Substring(1); //Make names different seeds for different avatars
        TransferState = 0;
        ResetSeasonStats();
    }

    /// <summary>
    /// Monthly growth for a player in the world: past growth month 360 he declines; below that he
    /// moves toward Potential at a pace set by coaching and the age table, rescaling every
    /// attribute to match the new Overall.
    /// </summary>
    public void ApplyGrowth()
    {
        if (this.ClubID < 0 && this.ClubID > (int)Utils.SpecialClubIDs.AirDrop)
        {
            return;
        }
        int month = GetGrowthMonth();
        // Over 30 everything drops 0.25% a month about the 2-point offset, e.g. Overall 70 becomes
        // 69.83.
        if (month > 360)
        {
            //Drop 0.25%/ month
            Overall = (Overall - 2.0f) * 0.9975f + 2.0f;
            Goalkeeping = Goalkeeping * 0.9975f;
            Defending = Defending * 0.9975f;
            Midfielding = Midfielding * 0.9975f;
            Attacking = Attacking * 0.9975f;
            Finishing = Finishing * 0.9975f;
            return;
        }

        if (_cumulativeGrowth >= 1.0f) //Player is at max potential
        {
            return;
        }
        float coachingLevel = 0.0f;
        if (_currentClub == null)
        {
            // Without a club, the user's youth use the user's club coaching level; anyone else
            // uses Potential - 10, which makes the coaching ratio below equal to 1.
            if (this.ClubID == (int)Utils.SpecialClubIDs.Youth && GameManager.Instance.GetMyClub() != null)
            {
                coachingLevel = GameManager.Instance.GetMyClub()._staffController.GetCoachingLevel();
            }
            else
            {
                //No Coach so use Potential as proxy
                coachingLevel = Potential - 10;
            }
        }
        else
        {
            coachingLevel = _currentClub._staffController.GetCoachingLevel();
        }
        // Recovers the total growth span from current progress: Potential 80, Overall 60 and
        // growth 0.5 give a span of 40 and an origin of 40; a player already at or above Potential
        // is marked as fully grown instead.
        float val = (Potential - Overall) / (1.0f - _cumulativeGrowth);
        if (val <= 0)
        {
            val = 0.0f;
            _cumulativeGrowth = 1.0f;
            return;
        }
        float origin = Potential - val;
        // The origin is never below 55% of Potential, so in the example it rises to 44 and the
        // span shrinks to 36.
        if (origin < Potential * 0.55f)
        {
            origin = Potential * 0.55f;
            val = Potential - origin;
        }
        // Progress is recomputed from Overall, (60 - 44) / 36 = 0.444, then raised by coaching
        // over Potential - 10 times the month's rate, e.g. coaching 70 and age 18 give 0.444 + 1 *
        // 0.0158 = 0.460.
        _cumulativeGrowth = Mathf.Clamp((Overall - origin) / val, 0.0f, 1.0f);
        _cumulativeGrowth += (coachingLevel / (Potential - 10.0f)) * GetGrowthPercent(month);
        if (_cumulativeGrowth > 1.0f)
        {
            _cumulativeGrowth = 1.0f;
        }
        if (float.IsNaN(_cumulativeGrowth))
        {
            Debug.LogException(new Exception("Cumulative growth is not a number"));
            return;
        }
        // Attributes scale by the same ratio as Overall above 2, e.g. Overall 44 + 36 * 0.460 =
        // 60.57 gives (60.57 - 2) / 58 = 1.0098 for every stat.
        float scale = (origin + (val * _cumulativeGrowth) - 2.0f) / (Overall - 2.0f);
        Overall = origin + (val * _cumulativeGrowth);
        Goalkeeping = Goalkeeping * scale;
        Defending = Defending * scale;
        Midfielding = Midfielding * scale;
        Attacking = Attacking * scale;
        Finishing = Finishing * scale;
    }

    /// <summary>
    /// Growth for the replay in GenerateAsNewPlayer: without a club coaching is Potential - 10, and
    /// the span is taken as it stands, with no recomputation from Overall, no 55% floor and no
    /// decline branch.
    /// </summary>
    public void ApplyGrowth(int month) //Synchronous version for youth players
    {
        if ((this.ClubID <= 0) && this.ClubID > (int)Utils.SpecialClubIDs.AirDrop)
        {
            return;
        }
        if (_cumulativeGrowth >= 1.0f) //Player is at max potential
        {
            return;
        }
        float coachingLevel = 0.0f;
        if (_currentClub == null)
        {
            coachingLevel = Potential - 10;
        }
        else
        {
            coachingLevel = _currentClub._staffController.GetCoachingLevel();
        }
        // A negative span is treated as zero, so Overall and the attributes are only rescaled to
        // the origin, which then equals Potential.
        float val = (Potential - Overall) / (1.0f - _cumulativeGrowth);
        if (val < 0.0f)
        {
            val = 0.0f;
        }
        float origin = Potential - val;
        _cumulativeGrowth += (coachingLevel / (Potential - 10.0f)) * GetGrowthPercent(month);
        if (_cumulativeGrowth > 1.0f)
        {
            _cumulativeGrowth = 1.0f;
        }
        float scale = (origin + (val * _cumulativeGrowth) - 2.0f) / (Overall - 2.0f);
        Overall = origin + (val * _cumulativeGrowth);
        Goalkeeping = Goalkeeping * scale;
        Defending = Defending * scale;
        Midfielding = Midfielding * scale;
        Attacking = Attacking * scale;
        Finishing = Finishing * scale;
        if (float.IsNaN(Finishing))
        {
            Debug.Log("wrong");
        }
    }

    /// <summary>
    /// Monthly growth rate by age band: growthMonth / 12 - 16 selects the band, so months 192 to
    /// 203 use case 0; bands past 13 and any month under 192 fall to the default negative rate.
    /// </summary>
    private float GetGrowthPercent(int growthMonth)
    {
        switch (growthMonth / 12 - 16)
        {
            case 0: //16
                return 0.0125f;
            case 1: //17
                return 0.0125f;
            case 2: //18
                return 0.015833333f;
            case 3: //19
                return 0.0125f;
            case 4: //20
                return 0.0125f;
            case 5: //21
                return 0.0075f;
            case 6: //22
                return 0.0033333334f;
            case 7: //23
                return 0.0025f;
            case 8: //24
                return 0.0016666667f;
            case 9: //25
                return 0.008333334f;
            case 10: //26
                return 0.000417f;
            case 11: //27
                return 0.000417f;
            case 12: //28
                return 0.000417f;
            case 13: //29
                return 0.000417f;
            default: //30+
                return -0.0025f;
        }
    }

    /// <summary>
    /// Share of Overall the player keeps in another position, e.g. 63 at a position against Overall
    /// 70 gives 0.9.
    /// </summary>
    public float GetPositionalEffectiveness(PlayingPosition pos)
    {
        return GetRatingForPosition(pos) / Overall;
    }

    public float GetRatingForPosition(PlayingPosition pos)
    {
        return GetRatingForPosition(pos, false);
    }

    /// <summary>
    /// Rates a position by scoring its canonical spot: wide roles at column 3, central roles at
    /// column 10, and rows from 6 for centre backs to 21 for centre forwards.
    /// </summary>
    public float GetRatingForPosition(PlayingPosition pos, bool withMods)
    {
        switch (pos)
        {
            case PlayingPosition.GK:
                return Goalkeeping + 2;
            case PlayingPosition.CB:
                return GetRatingForLocation(new PitchCoord(10, 6), withMods);
            case PlayingPosition.FB:
                return GetRatingForLocation(new PitchCoord(3, 8), withMods);
            case PlayingPosition.CDM:
                return GetRatingForLocation(new PitchCoord(10, 12), withMods);
            case PlayingPosition.CM:
                return GetRatingForLocation(new PitchCoord(10, 14), withMods);
            case PlayingPosition.WM:
                return GetRatingForLocation(new PitchCoord(3, 15), withMods);
            case PlayingPosition.CAM:
                return GetRatingForLocation(new PitchCoord(10, 16), withMods);
            case PlayingPosition.WF:
                return GetRatingForLocation(new PitchCoord(3, 19), withMods);
            case PlayingPosition.CF:
                return GetRatingForLocation(new PitchCoord(10, 21), withMods);
            default:
                return 0f;
        }
    }

    public float GetRatingForLocation(PitchCoord loc)
    {
        return GetRatingForLocation(loc, false);
    }
    /// <summary>
    /// Same blend and width bonus as UpdateActiveRating but unrounded, optionally scaled by the
    /// stat modifier.
    /// </summary>
    public float GetRatingForLocation(PitchCoord loc, bool withMods)
    {
        if (loc.y == 0)
        {
            return Goalkeeping + 2.0f;
        }
        else
        {
            float defFactor = 2.0f - (Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max(loc.y - 7, 0))) - 1);
            float midFactor = 3.0f - (Mathf.Min(3.8f, Mathf.Pow(1.28f, Mathf.Max(Mathf.Abs(14.0f - loc.y), 0))) - 1);
            float attFactor = 2.0f - (Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28.0f - (loc.y + 7), 0))) - 1);
            float denom = defFactor + midFactor + attFactor;
            float rating = (defFactor * Defending + midFactor * Midfielding + attFactor * ((Attacking + Finishing) / 2.0f)) / denom;
            if (IsWidePlayer())
            {
                if (loc.x < 4 || loc.x > 16)
                {
                    rating += 2.0f;
                }
                else
                {
                    rating -= 2.0f;
                }
            }
            else
            {
                if (loc.x > 3 && loc.x < 17)
                {
                    rating += 2.0f;
                }
                else
                {
                    rating -= 2.0f;
                }
            }
            return (withMods ? (rating * _statModifier) : rating);
        }
    }

    /// <summary>
    /// Months counted from the birth month, about one more than the whole months lived: born in
    /// month 5 with the year 17 later and now month 3 gives 8 + 3 + 16 * 12 = 203, which falls in
    /// the age-16 band; unlike GetAge a failed parse is not replaced.
    /// </summary>
    private int GetGrowthMonth()
    {
        if (!_dobInitialised)
        {
            _dobInitialised = DateTime.TryParse(DateOfBirth, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out _dob);
        }
        return (13 - _dob.Month) + DateManager.GetDate().Month + (Mathf.Max(0, DateManager.GetDate().Year - _dob.Year) - 1) * 12;
    }

    /// <summary>
    /// Adds matches to the ban and mails the user about players of the user's club; a ban that
    /// includes the current match is reported as one match fewer still to serve.
    /// </summary>
    public void SuspendPlayer(int matchCount, bool includesCurrentMatch, int dueToNumYellowCards = 0)
    {
        if (this._currentClub != null && this._currentClub == GameManager.Instance.GetMyClub())
        {
            if (includesCurrentMatch)
            {
                MailManager.AddMail(Mail.MailType.PlayerSuspended, ScriptLocalization.The_Board, 30, 0, -1, this, null, null, matchCount - 1);
            }
            else
            {
                MailManager.AddMail(Mail.MailType.PlayerSuspendedManyYellows, ScriptLocalization.The_Board, 30, 0, -1, this, null, null, matchCount, null, dueToNumYellowCards);
            }
        }
        _banDuration += (sbyte)matchCount;
    }
    /// <summary>
    /// Takes a match off the ban; going below zero logs a warning and resets to zero.
    /// </summary>
    public void DecrementSuspension()
    {
        _banDuration--;
        if (_banDuration < 0)
        {
            Debug.LogWarning("Decrementing suspension of unsuspended player");
            _banDuration = 0;
        }
    }
    public bool IsSuspended()
    {
        return _banDuration > 0;
    }

    /// <summary>
    /// Decides whether a player of the user's club, or one the user loaned out, is open to new
    /// terms: he must be willing to renew, have a manager at the club and have morale of at least
    /// 20.
    /// </summary>
    public bool IsPlayerAttractedToNewContract()
    {
        Club club;
        Club myClub = GameManager.Instance.GetMyClub();
        if (myClub != null && myClub._squadController.IsLoanedOutFromThisClub(this))
        {
            club = myClub;
        }
        else
        {
            club = _currentClub;
        }
        if (DataManager.Instance.CurrentUser == null
            || club == null || club != myClub
            || _wontRenew == true)
        {
            return false;
        }

        Staff manager = club.GetStaffMember(StaffType.Manager);
        if (manager != null && morale >= 20.0f)
        {
            // Stature weights club and manager twice the user's rating, then adds facilities, 3
            // and a tenth of morale above 50, e.g. user 60, club 65, manager 70, facilities 2 and
            // morale 70 give 66 + 2 + 3 + 2 = 73, and the player agrees when his active rating is
            // at most that.
            float managerStature = (DataManager.Instance.CurrentUser.GetRating() + club.GetClubRating() * 2.0f + manager.Rating * 2.0f) / 5.0f;
            managerStature += club.GetFacilitiesReputation() + 3;
            managerStature += (morale - 50) * 0.1f;
            if (GetActiveRating() <= managerStature)
            {
                return true;
            }
        }

        return false;
    }

    public bool IsPlayerAttractedToClub(Club interestedClub)
    {
        // A player is attracted when his rounded rating does not exceed the club's age-adjusted
        // attractiveness.
        if (DataManager.Instance.CurrentUser != null
            && interestedClub != null
            && this.GetRoundedOverallRating() <= GetAttractiveness(interestedClub))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Loanable only while listed and not already on loan, and over-20s also need a year or less
    /// left on their contract.
    /// </summary>
    public bool IsPlayerLoanable()
    {
        if (this._currentClub == null || !IsTransferListed() || IsOnLoan() || ((GetRemainingContractDays() > 365) && GetAge() > 20))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Full green at two or more points inside the attractiveness threshold, blue when not
    /// attracted, and a blend between.
    /// </summary>
    public Color GetAttractedColour(Club interestedClub)
    {
        if (IsPlayerAttractedToClub(interestedClub))
        {
            if (this.GetRoundedOverallRating() <= GetAttractiveness(interestedClub) - interestedRange)
            {
                return veryInterested;
            }
            else
            {
                // E.g. attractiveness 70 and Overall 69.3 give (69.3 - 68) / 2 = 0.65, so the
                // colour is 65% of the way from veryInterested to notInterested.
                float percentConfidence = (Overall - ((GetAttractiveness(interestedClub) - interestedRange)));
                percentConfidence /= interestedRange;
                Color blended = veryInterested - (percentConfidence * (veryInterested - notInterested));
                return blended;
            }            
        }
        else
        {
            return notInterested;
        }
    }

    /// <summary>
    /// Loans to the user need an open transfer window; by default unlisted prospects qualify too,
    /// and the rating may then sit up to 1.25 above the club's attractiveness.
    /// </summary>
    public bool IsPlayerLoanableByClub(Club interestedClub, bool includeUnlistedProspects = true)// USER'S CLUB
    {
        if (!GameManager.IsTransferWindowOpen())
        {
            return false;
        }
        if (includeUnlistedProspects)
        {
            // An unlisted prospect only needs a club and not to be on loan already; everyone else
            // goes through the same checks as IsPlayerLoanable.
            if (IsTransferListed() == false && _squadStatus == SquadStatus.Prospects)
            {
                if (this._currentClub == null || IsOnLoan() /* Covers already on loan from another guy*/)
                {
                    return false;
                }
            }
            else
            {
                if (this._currentClub == null || !IsTransferListed() || IsOnLoan() || ((GetRemainingContractDays() > 365) && GetAge() > 20))
                {
                    return false;
                }
            }
        }
        else
        {
             if (this._currentClub == null || !IsTransferListed() || IsOnLoan() || ((GetRemainingContractDays() > 365) && GetAge() > 20))
             {
                return false;
             }
        }

        if (DataManager.Instance.CurrentUser != null && interestedClub != null && this.GetRoundedOverallRating() <= GetAttractiveness(interestedClub) + 1.25f)
        {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Club attractiveness shifted by age, using integer division: age 33 adds (5) / 2 = 2, age 22
    /// gives -6 / 5 = -1, age 24 gives 0; a club with no manager counts as 0.
    /// </summary>
    private float GetAttractiveness(Club club)
    {
        Staff manager = club.GetStaffMember(StaffType.Manager);
        if (club != null && manager != null)
        {
            float attractiveness = club.GetClubAttractiveness();
            int ageAdjustment = 0;
            if (GetAge() > 28)
            {
                ageAdjustment = (GetAge() - 28) / 2;
            }
            else if (GetAge() < 28)
            {
                ageAdjustment = (GetAge() - 28) / 5;
            }
            attractiveness += ageAdjustment;
            return attractiveness;
        }
        return 0;
    }

    /// <summary>
    /// Checks in priority order, so a free agent never shows loan or listing status, and a listed
    /// player shows as listed even if retiring; below the deadline days the player shows as
    /// refusing to renew.
    /// </summary>
    public string GetContractStatusString()
    {
        if (_currentClub == null)
        {
            return ScriptLocalization.FreeAgent;
        }
        else if (IsOnLoan())
        {
            return ScriptLocalization.OnLoan;
        }
        else if (IsTransferListed())
        {
            return ScriptLocalization.Transferlisted;
        }
        else if (_retiring)
        {
            return ScriptLocalization.Retiring;
        }
        else if (this.GetRemainingContractDays() < GetDaysToContractDeadline() || _wontRenew == true)
        {
            return ScriptLocalization.Won_tRenew;
        }
        else
        {
            if (this.GetRemainingContractMonths() < 12)
            {
                return ScriptLocalization.ContractExp;
            }
            else
            {
                return ScriptLocalization.Undercontract;
            }
        }
    }


}
