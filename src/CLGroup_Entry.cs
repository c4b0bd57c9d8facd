using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//CHAMPIONS LEAGUE GROUP ENTRY
//Shows one Champions League group.
//*******************************************************************************
public class CLGroup_Entry : MonoBehaviour
{
    public void SetGroup(CompetitionManager.CupEntry[] entries)
    {
        throw new System.NotImplementedException("issue 9");
    }
}
