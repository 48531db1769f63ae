/*
 * Measures the main camera's visible area at its near clip plane on start, storing the corner
 * points and the resulting world-space width and height before calling Resize.
 */
using UnityEngine;

public class BackGround : MonoBehaviour
{

    public Vector3 LeftCorner;
    public Vector3 RightCorner;
    public Vector3 Height;

    public float ResWidth;
    public float ResHeight;



    // Use this for initialization
    void Start()
    {
        LeftCorner = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
        RightCorner = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, Camera.main.nearClipPlane));
        Height = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, Camera.main.nearClipPlane));


        ResWidth = (RightCorner - LeftCorner).magnitude;
        // Height runs from bottom-right up to top-right, so both sizes share one corner.
        ResHeight = (Height - RightCorner).magnitude;

        Resize();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Resize()
    {
    }


}
