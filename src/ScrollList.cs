using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//SCROLL LIST
//A plain list of row objects parented under this object (the mailbox rows).
//*******************************************************************************
public class ScrollList : MonoBehaviour
{
    private List<GameObject> _items = new List<GameObject>();

    public void AddItem(GameObject item)
    {
        item.transform.SetParent(transform, false);
        _items.Add(item);
    }

    // destroyItems: destroy the rows too, otherwise only detach them from the list
    public void ClearList(bool destroyItems)
    {
        for (int i = 0; i < _items.Count; i++)
        {
            if (_items[i] == null)
            {
                continue;
            }
            if (destroyItems)
            {
                Destroy(_items[i]);
            }
            else
            {
                _items[i].transform.SetParent(null, false);
            }
        }
        _items.Clear();
    }
}
