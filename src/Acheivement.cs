using UnityEngine;

public class Acheivement : ScriptableObject
{
    public string text;
    public bool isAcheived;

    // The asset keeps its state between plays, so each play starts by clearing it.
    public virtual void Wakeup()
    {
        isAcheived = false;
    }

    protected void Acheive()
    {
        isAcheived = true;
        WorldRoot.Instance.ShowAcheivement(text);
    }
}
