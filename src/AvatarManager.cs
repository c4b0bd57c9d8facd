using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//AVATAR MANAGER
//Hands out the badge sprites for clubs and competitions.
//*******************************************************************************
public class AvatarManager : MonoBehaviour
{
    public static AvatarManager Instance = null;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //The two layers of a club's badge, by badge index (a ClubID or the user's chosen badge)
    public void GetClubBadge(int index, out Sprite background, out Sprite foreground)
    {
        throw new System.NotImplementedException("issue 3");
    }

    public Sprite GetCompetitionBadge(int index)
    {
        throw new System.NotImplementedException("issue 3");
    }
}
