using UnityEngine;

// A row of a ManagedScrollList: the list hands each row its data through UpdateData.
public abstract class ManagedScrollItem : MonoBehaviour
{
    public abstract RectTransform GetRect();

    public abstract void UpdateData<T>(T data);

    public abstract void Destroy();
}
