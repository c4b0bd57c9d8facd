using System.Collections.Generic;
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

    //The badge art is not here: each badge is a blank placeholder sprite named after its index
    private readonly Dictionary<string, Sprite> _badges = new Dictionary<string, Sprite>();

    private Sprite GetBadge(string name)
    {
        Sprite sprite;
        if (!_badges.TryGetValue(name, out sprite))
        {
            sprite = new Sprite { name = name };
            _badges[name] = sprite;
        }
        return sprite;
    }

    //The two layers of a club's badge, by badge index (a ClubID or the user's chosen badge)
    public void GetClubBadge(int index, out Sprite background, out Sprite foreground)
    {
        background = GetBadge("ClubBadgeBack" + index);
        foreground = GetBadge("ClubBadgeFront" + index);
    }

    public Sprite GetCompetitionBadge(int index)
    {
        return GetBadge("CompetitionBadge" + index);
    }
}
