/*
 * Scrolls the main texture diagonally. Mathf.Repeat wraps the offset into 0..scrollSize, so with
 * the defaults it cycles every five seconds (0.5 / 0.1), with Y shifted by -5.
 */
using UnityEngine;

public class BackGoundSc : MonoBehaviour
{
    public float scrollSpeed = 0.1f;
    public float scrollSize = 0.5f;

    void Update()
    {
        float positionX = Mathf.Repeat(Time.time * scrollSpeed, scrollSize);
        float positionY = Mathf.Repeat(Time.time * scrollSpeed, scrollSize);
        Vector2 offset = new Vector2(positionX, positionY - 5f);
        GetComponent<Renderer>().materials[0].SetTextureOffset("_MainTex", offset);
    }
}
