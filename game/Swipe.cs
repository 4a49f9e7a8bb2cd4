/*
 * Pans the camera while the primary mouse button is held. Update measures the drag as the
 * world-space offset from the press point and takes the larger axis. It then calls moveCamera once
 * per frame to step the camera a fixed distance, stopping at the limit fields. Input is ignored
 * while GameScript.Paused is true, CameraMove is false or ObjectsAdding.clickstove is true. In
 * Design mode with isitemDrag set, the camera moves the other way at speed1 and the press point is
 * re-anchored after long drags.
 */
using System;
using UnityEngine;

public class Swipe : MonoBehaviour
{

    public Camera cameraM;
    /// <summary>
    /// Per-frame step in world units: speed for normal panning, speed1 while an item is dragged in
    /// Design mode.
    /// </summary>
    public float speed = 0.01f;
    public float speed1 = 0.001f;
    private Vector3 Vl;
    private Vector3 Vr;
    private Vector3 Vu;
    private Vector3 Vd;
    private bool isHold;
    private Vector3 startPos;
    private Vector3 endPos;
    private Vector3 moveDirection;
    /// <summary>
    /// limit_x and limit_y bound the camera position from above, limit_xn and limit_yn from below;
    /// each is checked before a step, so the camera can pass a bound by at most one step.
    /// </summary>
    public float limit_x;
    public float limit_y;
    public float limit_xn;
    public float limit_yn;
    public bool CameraMove;
    public bool isitemDrag;
    GameScript Gamescripts;
    ObjectsAdding objectScript;
    TileManager Game;
    Dragobjects DragScript;
    private void Awake()
    {
        // CameraMove is public and is not set false in this class; whenever it is false, Update
        // drops any held drag.
        CameraMove = true;
        objectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        Game = GameObject.Find("World").GetComponent<TileManager>();
        Gamescripts = GameObject.Find("World").GetComponent<GameScript>();
        DragScript = GameObject.Find("otherObjects").GetComponent<Dragobjects>();
        Vl = new Vector3(-1, 0, 0);
        Vr = new Vector3(1, 0, 0);
        Vu = new Vector3(0, 1, 0);
        Vd = new Vector3(0, -1, 0);

        Vl = Vector3.Normalize(Vl);
        Vr = Vector3.Normalize(Vr);
        Vu = Vector3.Normalize(Vu);
        Vd = Vector3.Normalize(Vd);
    }

    void Update()
    {
       
        if (Gamescripts.Paused == false)
        {
            if (CameraMove == true)
            {

                if (objectScript.clickstove == false)
                {


                    if (Input.GetMouseButtonDown(0))
                    {

                        // Start and end are set to the same point so the first held frame has zero
                        // delta; every press also runs messageExit and hides Topbox.
                        isHold = true;

                        objectScript.messageExit();
                        Gamescripts.Topbox.SetActive(false);
                        startPos = cameraM.ScreenToWorldPoint(Input.mousePosition);
                        endPos = cameraM.ScreenToWorldPoint(Input.mousePosition);

                    }

                    if (Input.GetMouseButtonUp(0))
                    {
                        isHold = false;
                    }

                    if (isHold == true)
                    {

                        endPos = cameraM.ScreenToWorldPoint(Input.mousePosition);
                        // The delta is measured from the press point, not the last frame, so the
                        // camera keeps stepping every frame while the drag stays more than one
                        // unit away.
                        float deltax = endPos.x - startPos.x;
                        float deltay = endPos.y - startPos.y;

                        if (Game.Design == true && isitemDrag == true)
                        {

                            // During an item drag, a drag of more than 5 units re-anchors the
                            // press point; this frame still uses the old delta, so it moves once
                            // and the next frame starts from zero.
                            if (Mathf.Abs(deltax) > 5.0f || Mathf.Abs(deltay) > 5.0f)
                            {
                                startPos = endPos;
                            }
                        }



                        if (Game.Design == true && isitemDrag == true)
                        {
                            // Only the larger axis moves the camera, ties going vertical; e.g.
                            // deltax -2 and deltay 0.5 is horizontal, and deltax below -1 picks
                            // Vr. Values from -1 to 1 are a dead zone.
                            if (Mathf.Abs(deltax) > Mathf.Abs(deltay))
                            {
                                if (deltax < -1.0f)
                                {
                                    if (cameraM.transform.position.x > limit_xn)
                                    {

                                        // moveCamera subtracts in this mode, so Vr moves the
                                        // camera toward -x; that is why this step is checked
                                        // against the lower bound limit_xn.
                                        moveDirection = Vr;
                                        moveCamera();
                                    }
                                }
                                if (deltax > 1.0f)
                                {
                                    if (cameraM.transform.position.x < limit_x)
                                    {
                                        moveDirection = Vl;
                                        moveCamera();
                                    }
                                }
                            }
                            else
                            {
                                if (deltay < -1.0f)
                                {
                                    if (cameraM.transform.position.y > limit_yn)
                                    {

                                        moveDirection = Vu;
                                        moveCamera();
                                    }

                                }
                                if (deltay > 1.0f)
                                {
                                    if (cameraM.transform.position.y < limit_y)
                                    {
                                        moveDirection = Vd;
                                        moveCamera();
                                    }

                                }
                            }

                        }
                        else if (Mathf.Abs(deltax) > Mathf.Abs(deltay))
                        {
                            if (deltax < -1.0f)
                            {
                                if (cameraM.transform.position.x < limit_x)
                                {

                                    // In normal mode moveCamera adds, so dragging left moves the
                                    // camera toward +x, checked against the upper bound limit_x.
                                    moveDirection = Vr;
                                    moveCamera();
                                }

                            }
                            if (deltax > 1.0f)
                            {
                                if (cameraM.transform.position.x > limit_xn)
                                {

                                    moveDirection = Vl;
                                    moveCamera();
                                }
                            }
                        }
                        else
                        {
                            if (deltay < -1.0f)
                            {
                                if (cameraM.transform.position.y < limit_y)
                                {

                                    moveDirection = Vu;
                                    moveCamera();
                                }

                            }
                            if (deltay > 1.0f)
                            {
                                if (cameraM.transform.position.y > limit_yn)
                                {

                                    moveDirection = Vd;
                                    moveCamera();
                                }

                            }
                        }

                    }
                }
            }
            else
            {
                // With panning off, isHold is cleared so a drag does not resume when CameraMove is
                // turned back on.
                isHold = false;

            }
        }

    }

    /// <summary>
    /// Each call moves by exactly speed1 or speed along moveDirection per frame, independent of frame
    /// time; e.g. speed 0.01 gives 0.6 units per second at 60 fps.
    /// </summary>
    void moveCamera()
    {

        if (Game.Design == true && isitemDrag == true)
        {
            cameraM.transform.position = cameraM.transform.position - (moveDirection * speed1);
        }
        else
        {
            cameraM.transform.position = cameraM.transform.position + (moveDirection * speed);
        }

    }



}
