using UnityEngine;

public class AcheivementAnimator : MonoBehaviour
{
    // The stand-in engine has no screen, so the text goes to the console.
    public void Add(string text)
    {
        Debug.Log(text);
    }
}
