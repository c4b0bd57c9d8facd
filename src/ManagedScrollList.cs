using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//MANAGED SCROLL LIST
//A list that shows one row (a copy of the row prefab, a ManagedScrollItem) per data entry, handing
//each row its entry through UpdateData. Fed with players, staff and transfer history rows.
//*******************************************************************************
public class ManagedScrollList : MonoBehaviour
{
    public ManagedScrollItem _itemPrefab;

    private List<ManagedScrollItem> _items = new List<ManagedScrollItem>();

    public void SetListData<T>(List<T> data) where T : IListData
    {
        ClearList(false);
        for (int i = 0; i < data.Count; i++)
        {
            if (i == _items.Count)
            {
                _items.Add(Instantiate(_itemPrefab, transform));
            }
            _items[i].gameObject.SetActive(true);
            _items[i].UpdateData(data[i]);
        }
    }

    // destroyItems: destroy the rows too, otherwise only hide them for the next data
    public void ClearList(bool destroyItems)
    {
        for (int i = 0; i < _items.Count; i++)
        {
            if (destroyItems)
            {
                _items[i].Destroy();
            }
            else
            {
                _items[i].gameObject.SetActive(false);
            }
        }
        if (destroyItems)
        {
            _items.Clear();
        }
    }
}
