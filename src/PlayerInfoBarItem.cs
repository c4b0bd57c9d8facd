/*
 * Fills one player row in an info bar and opens that player's detail panel on request. The caller
 * sets PlayerId and PlayerDetailsBasePanel; SetData then writes the texts, tints the rating image
 * from the stat-change manager for that ID, and shows one of five kit graphics coloured from hex
 * strings. Clicking the details button brings the panel in and, once it reports completion,
 * broadcasts the player ID under a message name chosen by Type.
 */
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfoBarItem : MonoBehaviour
{
    // The PlayerType variable is basically to know whether the info bar item is for
    // a first team player or a youth team player
    private enum PlayerType
    {
        FirstTeam = 0, 
        Youth = 1
    }

    /// <summary>
    /// Set in the Inspector; it decides which message the details click broadcasts.
    /// </summary>
    [SerializeField]private PlayerType Type;
    [SerializeField]private Text _textName;
    [SerializeField]private Text _textPositionLabel;
    [SerializeField]private Text _textPositionDescription;
    [SerializeField]private Image _imageIcon;
    [SerializeField]private Text _textWage;
    [SerializeField]private Text _textContractExpiry;
    [SerializeField]private Text _textRating;
    [SerializeField]private Text _textAge;
    [SerializeField]private Image _imgOverallRating;
    /// <summary>
    /// Kit graphics for kit numbers 1 to 5; their direct children named "Primary" and "Secondary"
    /// are tinted through their Image components.
    /// </summary>
    [SerializeField]private GameObject _kit1;
    [SerializeField]private GameObject _kit2;
    [SerializeField]private GameObject _kit3;
    [SerializeField]private GameObject _kit4;
    [SerializeField]private GameObject _kit5;
    public BasePanel PlayerDetailsBasePanel { get; set; } // The BasePanel component of the panel that is supposed to show the player details
    /// <summary>
    /// Must be set before SetData, since the rating tint is looked up by this ID, and before a
    /// details click, since it is the broadcast payload.
    /// </summary>
    public  string PlayerId { get; set; }

    public void SetData(string name, string positionLabel, string positionDescription, string iconPath, string wage,
        string contractExpiry, string rating,
        string age, int kitNumber, string primaryColour, string secondaryColour
    )
    {
        _textName.text = name;
        _textPositionLabel.text = positionLabel;
        _textPositionDescription.text = positionDescription;
        _textWage.text = wage;
        // Localised labels are joined to the value with one space, so an age of "23" shows as the
        // Aged text, a space, then 23.
        _textContractExpiry.text = ScriptLocalization.Contract_Exp + " " +contractExpiry;
        _textRating.text = rating;
        _textAge.text = ScriptLocalization.Aged+" " +age;
        // The colour comes from the stat-change manager's query for the "playeroverallrating" stat
        // of this player ID.
        _imgOverallRating.color = StatsChangeManager.Instance.QueryStatChange("playeroverallrating", PlayerId);
        SetKitData(kitNumber,primaryColour,secondaryColour);
    }

    /// <summary>
    /// Activates only the kit object that matches kitNumber; numbers outside 1 to 5 leave every kit
    /// as it is.
    /// </summary>
    private void SetKitData(int kitNumber, string primaryColour, string secondaryColour)
    {
        if (kitNumber == 1)
        {
            _kit1.SetActive(true);
            // Iterating a Transform yields only its immediate children, so images nested deeper
            // are not tinted.
            foreach (Transform child in _kit1.transform)
            {
                // Matching is by exact, case-sensitive GameObject name; children with other names
                // keep their colours.
                if(child.gameObject.name == "Primary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(primaryColour);
                }
                else if (child.gameObject.name == "Secondary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(secondaryColour);
                }
            }
        }
        else if (kitNumber == 2)
        {
            _kit2.SetActive(true);
            foreach (Transform child in _kit2.transform)
            {
                if(child.gameObject.name == "Primary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(primaryColour);
                }
                else if (child.gameObject.name == "Secondary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(secondaryColour);
                }
            }
        }
        else if (kitNumber == 3)
        {
            _kit3.SetActive(true);
            foreach (Transform child in _kit3.transform)
            {
                if(child.gameObject.name == "Primary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(primaryColour);
                }
                else if (child.gameObject.name == "Secondary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(secondaryColour);
                }
            }
        }
        else if (kitNumber == 4)
        {
            _kit4.SetActive(true);
            foreach (Transform child in _kit4.transform)
            {
                if(child.gameObject.name == "Primary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(primaryColour);
                }
                else if (child.gameObject.name == "Secondary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(secondaryColour);
                }
            }
        }
        else if (kitNumber == 5)
        {
            _kit5.SetActive(true);
            foreach (Transform child in _kit5.transform)
            {
                if(child.gameObject.name == "Primary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(primaryColour);
                }
                else if (child.gameObject.name == "Secondary")
                {
                    child.GetComponent<Image>().color = Utils.HexToColor(secondaryColour);
                }
            }
        }
    }

    public void OnPlayerDetailsButtonClick()
    {
        Debugger.Print("Showing details for player id :"+PlayerId);
        // When the player details button is clicked, the player details base panel's BringInComplete
        // event is subscribed to and the panel is brought in, so that when the base panel is brought in,
        // a message can be sent containing the player id. The handler runs once and unsubscribes itself,
        // so a later bring-in (by this row or another) does not send this id again.
        // The panel that shows the player details should be subscribed to this message.
        // When the player details panel gets this message, it will display the player with the specified id.
        // The handler reads Type and PlayerId when the event fires, so it sends the values current
        // at that moment rather than at click time.
        Action onBroughtIn = null;
        onBroughtIn = () =>
        {
            PlayerDetailsBasePanel.BringInComplete -= onBroughtIn;
            // FirstTeam sends PopulatePlayerDetailsFields and Youth sends
            // PopulateYouthPlayerDetailsFields, each with the ID string as payload.
            if(Type == PlayerType.FirstTeam)
                Messenger.Broadcast("PopulatePlayerDetailsFields",PlayerId);
            else if(Type == PlayerType.Youth)
                Messenger.Broadcast("PopulateYouthPlayerDetailsFields",PlayerId);
        };
        PlayerDetailsBasePanel.BringInComplete += onBroughtIn;
        PlayerDetailsBasePanel.BringIn();
    }


}
