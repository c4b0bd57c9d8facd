using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//MANAGED SCROLL LIST
//A list that shows one row (a ManagedScrollItem) per data entry, handing each row its entry
//through UpdateData. Fed with players, staff and transfer history rows.
//*******************************************************************************
public class ManagedScrollList : MonoBehaviour
{
    public void SetListData<T>(List<T> data) where T : IListData
    {
        throw new System.NotImplementedException("issue 6");
    }

    // destroyItems: destroy the rows too
    public void ClearList(bool destroyItems)
    {
        throw new System.NotImplementedException("issue 6");
    }
}
