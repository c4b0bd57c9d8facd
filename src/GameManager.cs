using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//GAME MANAGER
//The scene's main manager: holds the user's club and runs the day-by-day game.
//*******************************************************************************
public class GameManager : MonoBehaviour
{
    public static GameManager Instance = null;

    //the club the user currently manages, null while out of a job
    private Club _myClub;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public Club GetMyClub()
    {
        return _myClub;
    }

    //Appoints the user to a club (null: leaves the current club)
    public void SetClub(Club club, bool flag)
    {
        throw new System.NotImplementedException("issue 3");
    }

    public Fixture GetTodaysFixture()
    {
        throw new System.NotImplementedException("issue 4");
    }

    //Stops the advance of days so the current message can be read
    public void HaltAdvance()
    {
        throw new System.NotImplementedException("issue 4");
    }

    public static bool IsTransferWindowOpen()
    {
        throw new System.NotImplementedException("issue 4");
    }
}
