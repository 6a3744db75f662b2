/*
 * Builds the 3D scene for a saved grow room and fills it with pots, plants and devices.
 * LoadRoomObject is a coroutine that creates the current room's walls and floor. It also lays out
 * a frame, window and door for every other room of the apartment in two columns, plus a corridor
 * strip beside the current room. LoadPot, LoadPlant, LoadDevice and LoadRoomDevice each find a
 * tagged template object whose data matches the saved entry, clone it at a marker, and give the
 * clone a deep copy of that data. While doing this they also update timer state, offline water
 * changes and the ill and dry plant counters. GetLightIntensityOnRoomSpace adds up the light that
 * switched-on lamps give one grid cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every member is static, so callers use it without an instance; the IEnumerator methods still
/// need a running MonoBehaviour to be started as coroutines.
/// </summary>
public class LoadManager : MonoBehaviour
{
    /// <summary>
    /// LoadPlant adds one for each living, diseased plant it gives a disease mark; nothing in this
    /// class resets it.
    /// </summary>
    public static int illPlantNumber = 0;
    /// <summary>
    /// LoadPlant adds one for each living plant whose pot water is at or below 10 percent or above
    /// 100 percent.
    /// </summary>
    public static int dryPlantNumber;
    public static float newPoliceLevel;
    public static bool isNoise;
    public static bool isOdor;
    public static bool leftAllPlants;
    public static int leftAllPlantsAppartment;

    /// <summary>
    /// Builds the room in steps across frames and reports progress through
    /// GameData.loadingProgress. It reads the active apartment and room from GameData.current, and
    /// the marker pot supplies the size of one grow space. The five material parameters style the
    /// room shell and the current room's window and door; RoomShine styles every frame, window,
    /// door and floor of the overview.
    /// </summary>
    public static IEnumerator LoadRoomObject(Material basement, Material materialWall, Material materialGround, Material materialWindow, Material materialDoor, Material RoomShine)
    {
        // GameData.isLoadingRoom acts as a lock, so a second start while a load runs does nothing
        // except the final yield; the flag is cleared only after the room loop finishes.
        if (!GameData.isLoadingRoom)
        {
            GameData.isLoadingRoom = true;
            GameData.loadingProgress = 0;

            // The object tagged MarkerPot must exist; its ProcCube length, width and height are
            // the unit sizes used for every room dimension and offset below.
            GameObject markerPotObj = GameObject.FindGameObjectWithTag("MarkerPot");
            // The current room's type, cast to int, is used as that room's index in the
            // apartment's room array; the loop below compares each index i against it to tell the
            // current room from its neighbours.
            int currentRoomtype = (int)GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType;
            ApartmentMap currentAppartment = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber];

            // Standard Quad
            Texture2D FrameTexture = GraphicExtensions.DrawQuad(new Vector2(1000, 1000), 1, Color.red);

            // Main-Room Object
            GameObject roomObject = new GameObject();
            // The room is built under the object named "Player", so it moves with that hierarchy.
            roomObject.transform.parent = GameObject.Find("Player").transform;
            roomObject.name = "TheRoom";
            roomObject.tag = "Room";
            roomObject.transform.position = new Vector3(currentAppartment.positionX, 0, currentAppartment.positionZ);
            // Shifts the room back by half a marker length plus 0.25 on x and by half a marker
            // height plus 0.25 on z, and raises it by the marker's width (the negative y in a
            // subtraction lifts it).
            roomObject.transform.position -= new Vector3(markerPotObj.GetComponent<ProcCube>().length / 2 + 0.25f, -markerPotObj.GetComponent<ProcCube>().width, markerPotObj.GetComponent<ProcCube>().height / 2 + 0.25f);
            // A further 0.025 lift on y above the apartment position.
            roomObject.transform.position += new Vector3(0, 0.025f, 0);

            roomObject.AddComponent<MeshFilter>();
            roomObject.AddComponent<MeshRenderer>();
            roomObject.GetComponent<MeshRenderer>().material = materialWall;
            roomObject.AddComponent<ProcRoom>();
            roomObject.AddComponent<BoxCollider>();

            // Main-Room Object Ground
            GameObject roomGroundObject = new GameObject();
            roomGroundObject.name = "TheRoomGround";
            roomGroundObject.tag = "Room";
            roomGroundObject.transform.parent = roomObject.transform;
            // The ground starts at the same world position as the room shell; only its material
            // and ProcRoomGround component differ.
            roomGroundObject.transform.position = roomObject.transform.position;

            roomGroundObject.AddComponent<MeshFilter>();
            roomGroundObject.AddComponent<MeshRenderer>();
            roomGroundObject.GetComponent<MeshRenderer>().material = materialGround;
            roomGroundObject.AddComponent<ProcRoomGround>();
            // Stored so ResetRoomObject can find this shell and its ground later.
            GameData.RoomObject = roomObject;

            // Example: 4 grow spaces in x with a marker length of 0.5 give 4 * 0.5 + 0.5 = 2.5
            // units of room width, the 0.5 adding margin around the spaces.
            float currentRoomWidth = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX * markerPotObj.GetComponent<ProcCube>().length + 0.5f;
            // Room indices up to maximumRoomTypes / 2 form the first column and the rest the
            // second. With integer division a value of 5 gives 2, so rooms 0, 1 and 2 fall in the
            // first column and 3, 4 and 5 in the second.
            int maximumRoomTypes = Extensions.Max(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomType);

            Vector3 posBefore = roomObject.transform.position;
            List<float> allLength = new List<float>();
            int cnt = 0;
            // allLength[k] is the z depth of room k, built like the width: 3 spaces with a marker
            // height of 0.5 give 3 * 0.5 + 0.5 = 2.0. Every z offset below is a sum over this
            // list.
            foreach (RoomMap room in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room)
            {
                allLength.Add(room.roomGrowSpacesSizeZ * markerPotObj.GetComponent<ProcCube>().height + 0.5f);
                cnt++;
            }
            Vector3 startPosition = Vector3.zero;

            // Appartment Lenght
            Vector2 apartmentLenght = new Vector2(0.25f, 0.25f);

            // One pass per room of the apartment; the current room gets its walls' window and door
            // plus the corridor floor, every other room gets a frame cube with a window and a
            // door.
            for (int i = 0; i < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room.Length; ++i)
            {
                // Progress
                GameData.loadingProgress = (1f / GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room.Length) * i;

                GameObject camObj = GameObject.Find("Main Camera");

                // The width and depth of room i itself, in the same units as currentRoomWidth and
                // allLength.
                float roomCubeWidth = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[i].roomGrowSpacesSizeX * markerPotObj.GetComponent<ProcCube>().length + 0.5f;
                float roomCubeLength = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[i].roomGrowSpacesSizeZ * markerPotObj.GetComponent<ProcCube>().height + 0.5f;

                // All placement starts from the shell's origin, which is where the current room
                // begins; the z offsets below move each room relative to that point.
                float posX = roomObject.transform.position.x;
                float posY = roomObject.transform.position.y;
                float posZ = roomObject.transform.position.z;

                // Room i lies in the second column, so it starts one current-room width to the
                // side.
                if (i > maximumRoomTypes / 2)
                {
                    posX += currentRoomWidth;

                    if (currentRoomtype <= maximumRoomTypes / 2)
                    {
                        if (i < currentRoomtype)
                        {
                            for (int h = i / 2; h < currentRoomtype; ++h)
                            {
                                posZ -= allLength[h];
                            }
                        }
                        else
                        {
                            // The z offset is the depth of the rooms between the current room and
                            // i, minus the depth of the whole first column. Example: half = 2,
                            // current = 1, i = 4 gives +allLength[1..3] - allLength[0..2] =
                            // allLength[3] - allLength[0]. That is room 4's start in its column
                            // minus the current room's start in its own.
                            for (int h = currentRoomtype; h < i; ++h)
                            {
                                posZ += allLength[h];
                            }

                            for (int j = 0; j <= maximumRoomTypes / 2; ++j)
                            {
                                posZ -= allLength[j];
                            }
                        }
                    }
                    else
                    {
                        // Both rooms are in the second column: rooms before the current one go
                        // back by the depths in between and later ones forward. The later x
                        // subtraction cancels the width step, so both share the shell's x.
                        if (i < currentRoomtype)
                        {
                            for (int h = currentRoomtype - 1; h >= i; --h)
                            {
                                posZ -= allLength[h];
                            }
                        }
                        else
                        {
                            for (int h = currentRoomtype; h < i; ++h)
                            {
                                posZ += allLength[h];
                            }
                        }
                        posX -= currentRoomWidth;
                    }
                }
                else
                {
                    // Room i lies in the first column.
                    if (i == maximumRoomTypes / 2)
                    {
                        // The last room of the first column is shifted in x by the difference
                        // between the current room's width and its own, the same shift the
                        // placement below gives lower indices.
                        posX -= roomCubeWidth - currentRoomWidth;
                    }

                    // Appartment Lenght
                    apartmentLenght.y += allLength[i];

                    if (currentRoomWidth > apartmentLenght.x)
                    {
                        apartmentLenght.x = currentRoomWidth;
                    }

                    if (currentRoomWidth > roomCubeWidth)
                    {
                        posX += (currentRoomWidth - roomCubeWidth) + (roomCubeWidth - currentRoomWidth);
                    }
                    else
                    {
                        posX -= (currentRoomWidth - roomCubeWidth) + (roomCubeWidth - currentRoomWidth);
                    }

                    // Both rooms in the first column: z moves back by the depths from i up to the
                    // current room, or forward by the depths from the current room up to i.
                    if (currentRoomtype <= maximumRoomTypes / 2)
                    {
                        if (i < currentRoomtype)
                        {
                            for (int h = i; h < currentRoomtype; ++h)
                            {
                                posZ -= allLength[h];
                            }
                        }
                        else
                        {
                            for (int h = currentRoomtype; h < i; ++h)
                            {
                                posZ += allLength[h];
                            }
                        }
                    }
                    else
                    {
                        // a is the current room's row in the second column. Example: half = 2 and
                        // current = 4 give a = 4 - 2 - 1 = 1.
                        int a = (int)((float)currentRoomtype - (float)(maximumRoomTypes / 2) - 1.0f);
                        if (i != a)
                        {
                            // For rows up to a, z is the depth of rows before i minus the depth of
                            // rows before a, both summed from the start of allLength; later rows
                            // add the depths from a up to i. Row a itself keeps the shell's z.
                            if (i <= a)
                            {
                                for (int h = 0; h < a; ++h)
                                {
                                    posZ -= allLength[h];
                                }
                                for (int h = 0; h < i; ++h)
                                {
                                    posZ += allLength[h];
                                }
                            }
                            else
                            {
                                for (int h = a; h < i; ++h)
                                {
                                    posZ += allLength[h];
                                }
                            }
                        }
                        // With the current room in the second column, first-column rooms sit one
                        // current-room width on the other side.
                        posX -= currentRoomWidth;
                    }
                }

                // Every room other than the current one gets a frame cube, window and door with
                // its own colour.
                if (i != currentRoomtype)
                {
                    posX += 0.0001f;
                    posZ += 0.0001f;

                    // Frame-Object
                    GameObject subRoomObject = new GameObject();
                    subRoomObject.name = i.ToString();
                    subRoomObject.tag = "RoomCube";
                    subRoomObject.transform.parent = roomObject.transform;

                    // 0.6 is the width of the corridor floor built for the current room, so rooms
                    // across from the current room's column are pushed out by the corridor.
                    if (currentRoomtype <= maximumRoomTypes / 2)
                    {
                        if (i > maximumRoomTypes / 2)
                        {
                            posX += 0.6f;
                        }
                    }
                    else
                    {
                        if (i <= maximumRoomTypes / 2)
                        {
                            posX -= 0.6f;
                        }
                    }

                    // Rooms below the middle index are shifted by the width difference; the middle
                    // index got the same shift earlier at the column choice.
                    if (i < maximumRoomTypes / 2)
                    {
                        subRoomObject.transform.position = new Vector3(posX + (currentRoomWidth - roomCubeWidth), posY, posZ);
                    }
                    else
                    {
                        subRoomObject.transform.position = new Vector3(posX, posY, posZ);
                    }
                    posBefore = subRoomObject.transform.position;

                    // Components added to an inactive object get no Awake or OnEnable until it is
                    // activated, so the sizes set below are in place before ProcRoomCube is first
                    // enabled; window, door and floor follow the same pattern.
                    subRoomObject.SetActive(false);
                    subRoomObject.AddComponent<MeshFilter>();
                    subRoomObject.AddComponent<MeshRenderer>();
                    subRoomObject.GetComponent<MeshRenderer>().material = RoomShine;
                    subRoomObject.GetComponent<MeshRenderer>().material.SetTexture("_Texture", FrameTexture);
                    // Colour comes from the GUI_RoomScreen on "Main Camera", indexed by room, so
                    // RoomShineColors needs at least as many entries as the apartment has rooms;
                    // the three-argument Color constructor sets alpha to 1.
                    subRoomObject.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].r, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].g, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].b));
                    subRoomObject.AddComponent<ProcRoomCube>();
                    subRoomObject.GetComponent<ProcRoomCube>().m_Height = 1.0f;
                    subRoomObject.GetComponent<ProcRoomCube>().m_Width = 1.0f;
                    subRoomObject.GetComponent<ProcRoomCube>().m_Length = 1.0f;
                    // Sizes start at 1 and are multiplied, so the cube ends up with width
                    // roomCubeWidth, length roomCubeLength and height 1.
                    subRoomObject.GetComponent<ProcRoomCube>().m_Width *= roomCubeWidth;
                    subRoomObject.GetComponent<ProcRoomCube>().m_Length *= roomCubeLength;
                    // Asks the cube for a box collider, so each neighbouring room's frame can be
                    // hit by physics queries such as clicks.
                    subRoomObject.GetComponent<ProcRoomCube>().addBoxCollider = true;
                    subRoomObject.SetActive(true);

                    // Window-Object
                    GameObject windowObject = new GameObject();
                    // Window and door names carry the room index, as "W3" and "D3", and both are
                    // parented to the frame so they move with it.
                    windowObject.name = "W" + i.ToString();
                    windowObject.tag = "RoomWindow";
                    windowObject.transform.parent = subRoomObject.transform;
                    // First-column windows sit at the width-adjusted edge, second-column windows
                    // at the room's far x edge; in both cases the window sits 0.3 up and 0.2
                    // before the middle of the room's depth.
                    if (i <= maximumRoomTypes / 2)
                    {
                        windowObject.transform.position = new Vector3(posX + (currentRoomWidth - roomCubeWidth), posY + 0.3f, posZ + allLength[i] / 2 - 0.2f);
                    }
                    else
                    {
                        windowObject.transform.position = new Vector3(posX + (roomCubeWidth), posY + 0.3f, posZ + allLength[i] / 2 - 0.2f);
                    }
                    // Rotating 90 degrees about z turns the flat quad upright.
                    windowObject.transform.rotation *= Quaternion.Euler(0, 0, 90);
                    windowObject.SetActive(false);

                    windowObject.AddComponent<MeshFilter>();
                    windowObject.AddComponent<MeshRenderer>();
                    windowObject.GetComponent<MeshRenderer>().material = RoomShine;
                    windowObject.GetComponent<MeshRenderer>().material.SetTexture("_Texture", FrameTexture);
                    windowObject.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].r, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].g, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].b));
                    windowObject.AddComponent<ProcQuad>();
                    windowObject.GetComponent<ProcQuad>().m_Width = 0.5f;
                    windowObject.GetComponent<ProcQuad>().m_Length = 0.4f;

                    windowObject.SetActive(true);

                    // Door-Object
                    GameObject doorObject = new GameObject();
                    doorObject.name = "D" + i.ToString();
                    doorObject.tag = "RoomDoor";
                    doorObject.transform.parent = subRoomObject.transform;

                    // The door is placed on the opposite x side from the window, 0.2 past the
                    // middle of the depth, so window and door do not overlap.
                    if (i <= maximumRoomTypes / 2)
                    {
                        doorObject.transform.position = new Vector3(posX + currentRoomWidth, posY, posZ + allLength[i] / 2 + 0.2f);
                    }
                    else
                    {
                        doorObject.transform.position = new Vector3(posX, posY, posZ + allLength[i] / 2 + 0.2f);
                    }
                    doorObject.transform.rotation *= Quaternion.Euler(0, 180, 90);
                    doorObject.SetActive(false);

                    doorObject.AddComponent<MeshFilter>();
                    doorObject.AddComponent<MeshRenderer>();
                    doorObject.GetComponent<MeshRenderer>().material = RoomShine;
                    doorObject.GetComponent<MeshRenderer>().material.SetTexture("_Texture", FrameTexture);
                    doorObject.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].r, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].g, camObj.GetComponent<GUI_RoomScreen>().RoomShineColors[i].b));
                    doorObject.AddComponent<ProcQuad>();
                    doorObject.GetComponent<ProcQuad>().m_Width = 0.8f;
                    doorObject.GetComponent<ProcQuad>().m_Length = 0.4f;
                    doorObject.SetActive(true);
                }
                else
                {
                    // Window-Object
                    GameObject windowObject = new GameObject();
                    windowObject.name = "W" + i.ToString();
                    windowObject.tag = "RoomWindow";
                    windowObject.transform.parent = roomObject.transform;
                    // Reads the height from the ProcRoom added at the start, so the window sits at
                    // half the room's height.
                    float height = roomObject.GetComponent<ProcRoom>().m_Height;
                    // First-column rooms have the window on the near x wall and the door on the
                    // far one; the second column swaps them. The 0.001 keeps each slab just inside
                    // the wall plane.
                    if (i <= maximumRoomTypes / 2)
                    {
                        windowObject.transform.position = new Vector3(roomObject.transform.position.x + 0.001f, roomObject.transform.position.y + height / 2, roomObject.transform.position.z + allLength[i] / 2);
                        windowObject.transform.rotation *= Quaternion.Euler(0, 180, -90);
                    }
                    else
                    {
                        windowObject.transform.position = new Vector3(roomObject.transform.position.x + currentRoomWidth - 0.001f, roomObject.transform.position.y + height / 2, roomObject.transform.position.z + allLength[i] / 2);
                        windowObject.transform.rotation *= Quaternion.Euler(0, 0, -90);
                    }
                    windowObject.SetActive(false);

                    windowObject.AddComponent<MeshFilter>();
                    windowObject.AddComponent<MeshRenderer>();
                    windowObject.GetComponent<MeshRenderer>().material = materialWindow;
                    windowObject.AddComponent<ProcCube>();
                    windowObject.GetComponent<ProcCube>().height = 0.5f;
                    windowObject.GetComponent<ProcCube>().length = 0.4f;
                    windowObject.GetComponent<ProcCube>().width = 0.01f;
                    windowObject.SetActive(true);

                    // Door-Object
                    GameObject doorObject = new GameObject();
                    doorObject.name = "D" + i.ToString();
                    doorObject.tag = "RoomDoor";
                    doorObject.transform.parent = roomObject.transform;
                    if (i <= maximumRoomTypes / 2)
                    {
                        doorObject.transform.position = new Vector3(roomObject.transform.position.x + currentRoomWidth - 0.001f, roomObject.transform.position.y + 0.4f, roomObject.transform.position.z + allLength[i] / 2);
                        doorObject.transform.rotation *= Quaternion.Euler(180, 0, 90);
                    }
                    else
                    {
                        doorObject.transform.position = new Vector3(roomObject.transform.position.x + 0.001f, roomObject.transform.position.y + 0.4f, roomObject.transform.position.z + allLength[i] / 2);
                        doorObject.transform.rotation *= Quaternion.Euler(180, 180, 90);
                    }
                    doorObject.SetActive(false);

                    doorObject.AddComponent<MeshFilter>();
                    doorObject.AddComponent<MeshRenderer>();
                    doorObject.GetComponent<MeshRenderer>().material = materialDoor;
                    doorObject.AddComponent<ProcCube>();
                    doorObject.GetComponent<ProcCube>().height = 0.4f;
                    doorObject.GetComponent<ProcCube>().length = 0.8f;
                    doorObject.GetComponent<ProcCube>().width = 0.025f;
                    doorObject.SetActive(true);

                    // Move Position
                    posX += 0.0001f;
                    posZ += 0.0001f;

                    // Sums the depth of each column; with depths 2, 3, 1 on the left and 2, 2 on
                    // the right, heightLeft is 6 and heightRight is 4. The longer total sets the
                    // corridor length.
                    float heightLeft = 0;
                    float heightRight = 0;
                    for (int h = 0; h < GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room.Length; ++h)
                    {
                        if (h <= maximumRoomTypes / 2)
                        {
                            heightLeft += allLength[h];
                        }
                        else
                        {
                            heightRight += allLength[h];
                        }
                    }

                    // Floor-Object
                    GameObject floorObject = new GameObject();
                    floorObject.name = "Floor";
                    floorObject.transform.parent = roomObject.transform;

                    // When the current room is in the second column the corridor sits 0.6 further
                    // to the other side, matching the 0.6 used for the neighbouring rooms.
                    if (currentRoomtype > maximumRoomTypes / 2)
                    {
                        posX -= 0.6f;
                    }

                    if (i <= maximumRoomTypes / 2)
                    {
                        // Sums the depths of the rows before the current room so the corridor
                        // starts level with the first row. When the right column is longer, the
                        // sums take the right column's entries at the same row positions.
                        float StellenZuVersetzen = 0;
                        for (int h = 0; h < currentRoomtype; ++h)
                        {
                            //Linke Tür 
                            if (heightRight > heightLeft)
                            {
                                StellenZuVersetzen += allLength[h + (maximumRoomTypes / 2 + 1)];
                            }
                            else
                            {
                                StellenZuVersetzen += allLength[h];
                            }
                        }
                        // For a first-column current room the corridor is placed one current-room
                        // width further in x, on the room's far side.
                        floorObject.transform.position = new Vector3(posX + (currentRoomWidth - roomCubeWidth) + currentRoomWidth, posY, posZ - StellenZuVersetzen);
                    }
                    else
                    {
                        float StellenZuVersetzen = 0;
                        // For a second-column current room the rows before it run from half + 1 up
                        // to the current index; with the right column longer, each index is mapped
                        // back by half + 1 to the left column's entry.
                        for (int h = maximumRoomTypes / 2 + 1; h < currentRoomtype; ++h)
                        {
                            //Rechte Tür
                            if (heightRight > heightLeft)
                            {
                                StellenZuVersetzen += allLength[h - (maximumRoomTypes / 2 + 1)];
                            }
                            else
                            {
                                StellenZuVersetzen += allLength[h];
                            }


                        }
                        floorObject.transform.position = new Vector3(posX, posY, posZ - StellenZuVersetzen);
                    }
                    posBefore = floorObject.transform.position;

                    floorObject.SetActive(false);
                    floorObject.AddComponent<MeshFilter>();
                    floorObject.AddComponent<MeshRenderer>();
                    floorObject.GetComponent<MeshRenderer>().material = RoomShine;
                    floorObject.GetComponent<MeshRenderer>().material.SetTexture("_Texture", FrameTexture);
                    floorObject.GetComponent<MeshRenderer>().material.color = Color.gray;
                    floorObject.AddComponent<ProcRoomCube>();
                    floorObject.GetComponent<ProcRoomCube>().m_Height = 1.0f;
                    floorObject.GetComponent<ProcRoomCube>().m_Width = 1.0f;
                    floorObject.GetComponent<ProcRoomCube>().m_Length = 1.0f;
                    // The corridor is 0.6 wide and as long as the longer column, so it runs past
                    // every room on both sides.
                    floorObject.GetComponent<ProcRoomCube>().m_Width *= 0.6f;
                    if (heightLeft > heightRight)
                    {
                        floorObject.GetComponent<ProcRoomCube>().m_Length *= heightLeft;
                    }
                    else
                    {
                        floorObject.GetComponent<ProcRoomCube>().m_Length *= heightRight;
                    }
                    floorObject.SetActive(true);

                    // Bot-Door-Object
                    GameObject botDoorObject = new GameObject();
                    botDoorObject.name = "FloorDoor";
                    botDoorObject.transform.parent = floorObject.transform;
                    // The corridor's door quad sits 0.1 in from the floor's x start and 0.001 in
                    // z, so it is just off the floor's edge plane.
                    botDoorObject.transform.position = new Vector3(floorObject.transform.position.x + 0.1f, floorObject.transform.position.y, floorObject.transform.position.z + 0.001f);
                    botDoorObject.transform.rotation *= Quaternion.Euler(0, 90, 90);
                    botDoorObject.SetActive(false);

                    botDoorObject.AddComponent<MeshFilter>();
                    botDoorObject.AddComponent<MeshRenderer>();
                    botDoorObject.GetComponent<MeshRenderer>().material = RoomShine;
                    botDoorObject.GetComponent<MeshRenderer>().material.SetTexture("_Texture", FrameTexture);
                    botDoorObject.GetComponent<MeshRenderer>().material.color = Color.gray;
                    botDoorObject.AddComponent<ProcQuad>();
                    botDoorObject.GetComponent<ProcQuad>().m_Width = 0.8f;
                    botDoorObject.GetComponent<ProcQuad>().m_Length = 0.4f;
                    botDoorObject.SetActive(true);
                }
                if (i == 0)
                {
                    startPosition = new Vector3(posX, posY, posZ);
                }

                // Waiting for the end of the frame after each room spreads the build over frames
                // so the progress value can be shown between rooms.
                yield return new WaitForEndOfFrame();
            }

            // Set Marker-Pot
            markerPotObj.transform.parent.transform.parent = roomObject.transform;

            // Released only on this success path, after every room has been built.
            GameData.isLoadingRoom = false;
        }
        // Both the skipped and the completed load end with this yield.
        yield return null;
    }

    // Reset the RoomObject
    public static void ResetRoomObject()
    {
        // GameData.RoomObject must have been set by LoadRoomObject first; this rebuilds the shell
        // and ground meshes without recreating their GameObjects.
        Transform mainRoom = GameData.RoomObject.transform;
        // Object.Destroy is deferred to the end of the frame, so until then the old and new
        // ProcRoom exist side by side.
        UnityEngine.Object.Destroy(mainRoom.GetComponent<ProcRoom>());
        // The mesh is emptied so the old geometry is not shown while the new component builds its
        // own.
        mainRoom.GetComponent<MeshFilter>().mesh.Clear();
        mainRoom.gameObject.AddComponent<ProcRoom>();

        // Looked up by the name LoadRoomObject gave the ground child.
        Transform roomGround = mainRoom.transform.Find("TheRoomGround");
        UnityEngine.Object.Destroy(roomGround.GetComponent<ProcRoomGround>());
        roomGround.GetComponent<MeshFilter>().mesh.Clear();
        roomGround.gameObject.AddComponent<ProcRoomGround>();
    }

    /// <summary>
    /// Clones the pot template whose potName matches the saved pot, places it at markerBotPot under
    /// the player's "Pot" group, and then loads the pot's device. changeValues is passed on to
    /// LoadDevice to allow or skip offline water changes.
    /// </summary>
    public static IEnumerator LoadPot(RoomSpace space, bool changeValues = true)
    {
        // Without a saved pot the coroutine ends without yielding anything.
        if (space.pot != null)
        {
            // Check the Position
            GameObject goPathPot = null;
            // Reuses an existing "Pot" child of the active player as the container, otherwise
            // creates one.
            if (GameData.activePlayer.transform.Find("Pot"))
            {
                goPathPot = GameData.activePlayer.transform.Find("Pot").gameObject;
            }
            else
            {
                goPathPot = new GameObject();
                goPathPot.name = "Pot";
            }
            goPathPot.transform.parent = GameData.activePlayer.transform;

            // Search after the right Object
            List<GameObject> potList = new List<GameObject>();
            // Templates are found by the "Pot" tag each call, so every pot model must be present
            // and tagged in the scene.
            potList.AddRange(GameObject.FindGameObjectsWithTag("Pot"));
            for (int i = 0; i < potList.Count; ++i)
            {
                if (space.pot.potName == potList[i].GetComponent<Script_Pot>().pot.potName)
                {
                    // Create Ang Adjust the Pot
                    Quaternion hlpAngel = GameObject.Find("markerBotPot").transform.rotation;
                    hlpAngel.y = space.pot.objectRotation;
                    // The clone starts at the marker's position and rotation, with the saved
                    // objectRotation written into the rotation's y component.
                    GameObject go = UnityEngine.Object.Instantiate(potList[i], GameObject.Find("markerBotPot").transform.position, hlpAngel);
                    go.transform.parent = goPathPot.transform;
                    // Clearing the tag keeps clones out of later tag searches, so they are never
                    // picked as templates.
                    go.tag = "Untagged";
                    go.name = potList[i].GetComponent<Script_Pot>().pot.potName;
                    // The clone gets its own copy of the saved pot; the water temperature set next
                    // changes only that copy, not space.pot.
                    go.GetComponent<Script_Pot>().pot = DeviceManager.DeepCopyPot(space.pot);
                    go.GetComponent<Script_Pot>().pot.substrate.waterSupply.actualWaterTemperature = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].temperature;
                    foreach (Transform t in go.transform)
                    {
                        t.gameObject.SetActive(true);
                    }

                    // Set Substrate
                    if (space.pot.substrate != null)
                    {
                        // For each child of the clone, the material of its "Substrate" child comes
                        // from the tagged substrate template with the same substrateName, and the
                        // part is then shown.
                        foreach (Transform t in go.transform)
                        {
                            Transform substrate = t.Find("Substrate");
                            foreach (GameObject s in GameObject.FindGameObjectsWithTag("Substrate"))
                            {
                                if (s.GetComponent<Script_Substrate>().substrate.substrateName == space.pot.substrate.substrateName)
                                {
                                    substrate.GetComponent<MeshRenderer>().material = s.GetComponent<Script_Substrate>().substrateMaterial;
                                    substrate.gameObject.SetActive(true);
                                }
                            }
                        }
                    }
                    // Set Device
                    if (space.pot.potDevice != null)
                    {
                        // The pot's own device is loaded as part of the pot, with the same
                        // changeValues flag.
                        LoadDevice(space.pot.potDevice, changeValues);
                    }
                    // Clearing the list sets Count to 0, so after the yield the for loop ends and
                    // only the first matching template is cloned.
                    potList.Clear();
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Clones the plant template that matches both plantName and plantType, places it at
    /// markerBotPlant under the player's "Plant" group, and adds disease and water markers for
    /// living plants.
    /// </summary>
    public static IEnumerator LoadPlant(RoomSpace space)
    {
        // Check whether the Plant in the Pot exits
        if (space.plant != null)
        {
            // A plant entry with an empty or null name is treated as no plant and loads nothing.
            if (!string.IsNullOrEmpty(space.plant.plantName))
            {
                // Check the Position
                GameObject goPathPlant = null;
                if (GameData.activePlayer.transform.Find("Plant"))
                {
                    goPathPlant = GameData.activePlayer.transform.Find("Plant").gameObject;
                }
                else
                {
                    goPathPlant = new GameObject();
                    goPathPlant.name = "Plant";
                }
                goPathPlant.transform.parent = GameData.activePlayer.transform;

                // Search after the right Object
                List<GameObject> plantList = new List<GameObject>();
                plantList.AddRange(GameObject.FindGameObjectsWithTag("Plant"));
                for (int i = 0; i < plantList.Count; ++i)
                {
                    // Both name and type must match, so two plants of the same name but different
                    // type use different templates.
                    if (space.plant.plantName == plantList[i].GetComponent<Script_Plant>().plant.plantName && space.plant.plantType == plantList[i].GetComponent<Script_Plant>().plant.plantType)
                    {
                        // Create Ang Adjust the Plant 
                        Quaternion hlpAngel = GameObject.Find("markerBotPlant").transform.rotation;
                        hlpAngel.y = space.plant.objectRotation;
                        GameObject go = UnityEngine.Object.Instantiate(plantList[i], GameObject.Find("markerBotPlant").transform.position, hlpAngel);
                        go.transform.parent = goPathPlant.transform;
                        go.tag = "Untagged";
                        go.name = plantList[i].GetComponent<Script_Plant>().plant.plantName;
                        // The saved plant is reset first, so the deep copy given to the clone
                        // holds the reset values.
                        PlantManager.ResetAPlantLoading(space.plant);
                        go.GetComponent<Script_Plant>().plant = PlantManager.DeepCopyPlant(space.plant);
                        foreach (Transform t in go.transform)
                        {
                            t.gameObject.SetActive(true);
                            // Harvested plants, and any stage ordered after harvested, have each
                            // child lifted by 0.65 and flipped 180 degrees about x.
                            if (go.GetComponent<Script_Plant>().plant.plantStage >= PlantStage.harvested)
                            {
                                t.position += new Vector3(0, 0.65f, 0);
                                t.rotation *= Quaternion.Euler(180, 0, 0);
                            }
                        }
                        plantList.Clear();

                        // Set the Disease-Mark
                        if (space.plant.plantDisease != null && space.plant.plantDisease.plantDiseases != Diseases.none)
                        {
                            // A plant counts as living when it is not yet harvested and has health
                            // and strength above zero; only then is the marker shown and the ill
                            // counter raised.
                            if (space.plant.plantStage < PlantStage.harvested && space.plant.plantHealth > 0 && space.plant.plantStrength > 0)
                            {
                                GameObject markerBotPlant = GameObject.Find("markerBotPlant");
                                Vector3 diseaseObjectPos = markerBotPlant.transform.position;
                                diseaseObjectPos.y += markerBotPlant.GetComponent<ProcCube>().width / 4;
                                diseaseObjectPos.x += markerBotPlant.GetComponent<ProcCube>().length / 15;
                                diseaseObjectPos.z -= markerBotPlant.GetComponent<ProcCube>().length / 15;

                                // The marker prefab comes from LoadingFunctions on "Main Camera".
                                // It sits a quarter of the marker's width up and a fifteenth of
                                // its length toward +x and -z, and it is parented to the plant so
                                // it goes with it.
                                GameObject diseaseObject = UnityEngine.Object.Instantiate(GameObject.Find("Main Camera").GetComponent<LoadingFunctions>().diseaseObject, diseaseObjectPos, markerBotPlant.transform.rotation);
                                diseaseObject.transform.parent = go.transform;
                                diseaseObject.name = "DiseaseObject";
                                diseaseObject.SetActive(true);
                                illPlantNumber++;
                            }
                            else
                            {
                                // A disease on a harvested or dead plant is replaced by a fresh
                                // Plant_Disease on the saved plant, not on the clone's copy made
                                // above.
                                space.plant.plantDisease = new Plant_Disease();
                            }
                        }

                        // Set the Water-Mark
                        if (space.pot != null && space.plant != null && space.plant.plantStage < PlantStage.harvested && space.plant.plantHealth > 0 && space.plant.plantStrength > 0)
                        {
                            float potWaterPercentage = 0;
                            // An empty pot skips the division and stays at 0 percent. Example: a
                            // stock of 0.5 out of 10 gives 5 percent.
                            if (space.pot.substrate.waterSupply.actualWaterStock != 0)
                            {
                                potWaterPercentage = (space.pot.substrate.waterSupply.actualWaterStock / space.pot.substrate.waterSupply.maximalWaterStock) * 100;
                            }

                            // The mark shows for 10 percent or less and for more than 100 percent,
                            // so both too dry and overfilled pots are flagged.
                            if (potWaterPercentage <= 10 || potWaterPercentage > 100)
                            {
                                // Offset toward -x and +z, mirroring the disease marker, so the
                                // two markers do not overlap.
                                GameObject markerBotPlant = GameObject.Find("markerBotPlant");
                                Vector3 waterObjectPos = markerBotPlant.transform.position;
                                waterObjectPos.y += markerBotPlant.GetComponent<ProcCube>().width / 4;
                                waterObjectPos.x -= markerBotPlant.GetComponent<ProcCube>().length / 15;
                                waterObjectPos.z += markerBotPlant.GetComponent<ProcCube>().length / 15;

                                GameObject waterObject = UnityEngine.Object.Instantiate(GameObject.Find("Main Camera").GetComponent<LoadingFunctions>().waterObject, waterObjectPos, markerBotPlant.transform.rotation);
                                waterObject.transform.parent = go.transform;
                                waterObject.name = "WaterObject";
                                waterObject.SetActive(true);
                                dryPlantNumber++;
                            }
                        }
                        // Stops after the first matching template.
                        break;
                    }
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Clones the matching lamp, fan, humidifier or irrigation template under a player child named
    /// after the device type. It applies the device timer and switch state, and when changeValues
    /// is true it applies the water gained or used while the player was logged out.
    /// </summary>
    public static void LoadDevice(Device device, bool changeValues)
    {
        if (device != null)
        {
            string findTag = string.Empty;
            // Other device types leave findTag empty and nothing is loaded.
            switch (device.deviceType)
            {
                case DeviceType.lamp:
                    findTag = "Lamp";
                    break;
                case DeviceType.fan:
                    findTag = "Fan";
                    break;
                case DeviceType.humidifier:
                    findTag = "Humidifier";
                    break;
                case DeviceType.irrigation:
                    findTag = "Irrigation";
                    break;
    
            }

            if (findTag != string.Empty)
            {
                // Check the Position
                GameObject goPathDevice;
                // The container is named after the enum value's name, so each device type has its
                // own group under the player.
                if (GameData.activePlayer.transform.Find(device.deviceType.ToString()))
                {
                    goPathDevice = GameData.activePlayer.transform.Find(device.deviceType.ToString()).gameObject;
                }
                else
                {
                    goPathDevice = new GameObject();
                    goPathDevice.name = device.deviceType.ToString();
                }
                goPathDevice.transform.parent = GameData.activePlayer.transform;

                // Search after the right Object
                List<GameObject> deviceList = new List<GameObject>();
                deviceList.AddRange(GameObject.FindGameObjectsWithTag(findTag));
                for (int i = 0; i < deviceList.Count; ++i)
                {
                    // A template matches only when name, power and room-space kind are all equal.
                    if (device.deviceName == deviceList[i].GetComponent<Script_Device>().device.deviceName && device.devicePower == deviceList[i].GetComponent<Script_Device>().device.devicePower && device.deviceRoomSpace == deviceList[i].GetComponent<Script_Device>().device.deviceRoomSpace)
                    {
                        // Create and Adjust the Device
                        GameObject go;
                        // Roof devices are placed at markerBotDevice, all others at markerBotPot.
                        if (device.deviceRoomSpace == DeviceRoomSpace.RoofSpace)
                        {
                            Quaternion hlpAngel = GameObject.Find("markerBotDevice").transform.rotation;
                            hlpAngel.y = device.objectRotation;
                            go = UnityEngine.Object.Instantiate(deviceList[i], GameObject.Find("markerBotDevice").transform.position, hlpAngel);
                        }
                        else
                        {
                            Quaternion hlpAngel = GameObject.Find("markerBotPot").transform.rotation;
                            hlpAngel.y = device.objectRotation;
                            go = UnityEngine.Object.Instantiate(deviceList[i], GameObject.Find("markerBotPot").transform.position, hlpAngel);
                        }
                        foreach (Transform t in go.transform)
                        {
                            t.gameObject.SetActive(true);
                        }
                        go.transform.parent = goPathDevice.transform;
                        go.tag = "Untagged";
                        go.name = deviceList[i].GetComponent<Script_Device>().device.deviceName;
                        // The clone receives its copy here, so the timer, switch and water updates
                        // below change the passed device and not this copy.
                        go.GetComponent<Script_Device>().device = DeviceManager.DeepCopyDevice(device);


                        // Check the Devicetimer
                        // When a timer exits the device stat is checked with the actual time
                        bool timerExits = false;
                        if (device.Timer != null)
                        {
                            timerExits = true;
                            // With a timer, the saved switch state is replaced by the timer's
                            // result for the current time of day. A timer that is present but not
                            // enabled, or has an empty running time, makes CheckTheDeviceTimer
                            // return false and so turns the device off.
                            device.switchStat = CheckTheDeviceTimer(device);
                        }

                        // Switch ON the Device
                        if (device.switchStat)
                        {
                            timerExits = true;
                            // Any device that is on after the timer check is switched on, and
                            // counts as running for the offline water update below.
                            DeviceManager.DeviceSwitcher(device, true);
                        }

                        // Increase or decrease values
                        if (timerExits && changeValues && device.waterSupply.maximalWaterStock != 0)
                        {
                            // Water changes scale with the hours between logout and login; devices
                            // with a maximal water stock of 0 are skipped, since they hold no
                            // water.
                            TimeSpan timeSpanLogOut = PlantManager.getTimespanLogoutToLogin();
                            switch (device.deviceType)
                            {
                                // Irrigation
                                case DeviceType.irrigation:
                                    // Uses at most what the tank holds. Example: 10 hours at a
                                    // flow rate of 200 gives 10 * 200 / 1000 = 2.0; with 1.5 in
                                    // the tank only 1.5 moves to the pot.
                                    float irrigationAmount = Math.Min((Convert.ToSingle(timeSpanLogOut.TotalHours) * device.irrigationSettings.currentFlowRate) / 1000, Math.Max(device.waterSupply.actualWaterStock, 0f));
                                    // The water goes to the pot of
                                    // GameData.current.actualRoomSpaceNumber, not to a space
                                    // passed in, so that index must point at this device's space
                                    // before the call.
                                    device.waterSupply.actualWaterStock -= irrigationAmount;
                                    // Pass the Water to the Pot
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterStock += irrigationAmount;

                                    // Set the Ph and Ec from the Device
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualPhValue = device.waterSupply.actualPhValue;
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualEcValue = device.waterSupply.actualEcValue;
                                    GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.substrate.waterSupply.actualWaterTemperature = device.waterSupply.actualWaterTemperature;

                                    // A tank that was already negative gives an amount of 0 from
                                    // the Max above and is brought back to 0 here.
                                    if (device.waterSupply.actualWaterStock < 0)
                                    {
                                        device.waterSupply.actualWaterStock = 0;
                                    }
                                    break;
                                case DeviceType.fan:
                                    // A fan with dehumidifier settings and a positive room-space
                                    // intensity collects water. Example: 5 hours at intensity 300
                                    // add 5 * 300 / 1000 = 1.5, capped at the maximal stock.
                                    if (device.humidifierSettings.floatingWaterIntensityRoomspace > 0 && device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                    {
                                        device.waterSupply.actualWaterStock += Convert.ToSingle(timeSpanLogOut.TotalHours) * (device.humidifierSettings.currentFloatingWaterIntensity / 1000);
                                        if (device.waterSupply.actualWaterStock > device.waterSupply.maximalWaterStock)
                                        {
                                            device.waterSupply.actualWaterStock = device.waterSupply.maximalWaterStock;
                                        }
                                    }
                                    break;
                                case DeviceType.humidifier:
                                    // A humidifier drains its tank by hours times intensity / 1000
                                    // down to 0; a dehumidifier fills it the same way up to the
                                    // maximal stock.
                                    if (device.humidifierSettings.humidifierType == HumidifierType.Humidifier)
                                    {
                                        device.waterSupply.actualWaterStock -= Convert.ToSingle(timeSpanLogOut.TotalHours) * (device.humidifierSettings.currentFloatingWaterIntensity / 1000);
                                        if (device.waterSupply.actualWaterStock < 0)
                                        {
                                            device.waterSupply.actualWaterStock = 0;
                                        }
                                    }
                                    else if (device.humidifierSettings.humidifierType == HumidifierType.Dehumidifier)
                                    {
                                        device.waterSupply.actualWaterStock += Convert.ToSingle(timeSpanLogOut.TotalHours) * (device.humidifierSettings.currentFloatingWaterIntensity / 1000);
                                        if (device.waterSupply.actualWaterStock > device.waterSupply.maximalWaterStock)
                                        {
                                            device.waterSupply.actualWaterStock = device.waterSupply.maximalWaterStock;
                                        }
                                    }
                                    break;
                            }
                        }
                        // Clearing the list ends the for loop, so only the first matching template
                        // is cloned.
                        deviceList.Clear();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns whether the device's daily timer window contains the current local time of day, and
    /// switches the device through DeviceManager when its state differs. Timer must not be null;
    /// LoadDevice checks this before calling.
    /// </summary>
    public static bool CheckTheDeviceTimer(Device device)
    {
        bool deviceOn = false;

        // Check whether the device is switched on over the device timer
        if (device != null && device.Timer.switchStatOnOff && device.Timer.timeSpanTimerOn != string.Empty)
        {
            // Only times of day are compared, so the start date itself does not matter, only the
            // clock time of the window.
            DateTime now = DateTime.Now;
            DateTime deviceStartTimer = PlayerTimeFormatManager.DateStringToDate(device.Timer.timerStartTimeDate);
            TimeSpan deviceTimeRunning = PlantTimeFormatManager.TimeStringToTimeSpan(device.Timer.timeSpanTimerOn);
            // The end is start plus the running span. A span that crosses midnight gives an end
            // time of day earlier than the start, which the branches below handle.
            DateTime deviceEndTime = deviceStartTimer.Add(deviceTimeRunning);

            // Check whether the device is on or off
            if (deviceStartTimer.TimeOfDay <= deviceEndTime.TimeOfDay)
            {
                // A window within one day, such as 08:00 to 20:00, is on when the start is not
                // after now and the end is not before now.
                if (deviceStartTimer.TimeOfDay.Ticks <= now.TimeOfDay.Ticks)
                {
                    if (deviceEndTime.TimeOfDay.Ticks >= now.TimeOfDay.Ticks)
                    {
                        deviceOn = true;
                    }
                }
            }
            else
            {
                // For a window across midnight, such as 20:00 plus 10 hours ending at 06:00: at
                // 03:00 both times are at or after now, so it is on.
                if (deviceEndTime.TimeOfDay.Ticks >= now.TimeOfDay.Ticks)
                {
                    if (deviceStartTimer.TimeOfDay.Ticks >= now.TimeOfDay.Ticks)
                    {
                        deviceOn = true;
                    }
                }
                // At 23:00 both times are at or before now, so it is on; at 12:00 neither pair
                // holds, so it stays off.
                if (deviceEndTime.TimeOfDay.Ticks <= now.TimeOfDay.Ticks)
                {
                    if (deviceStartTimer.TimeOfDay.Ticks <= now.TimeOfDay.Ticks)
                    {
                        deviceOn = true;
                    }
                }
            }

            // Change the device-value
            if (deviceOn)
            {
                // DeviceSwitcher is called only when the saved state differs from the timer's
                // result, so a device already in the right state is left as it is.
                if (!device.switchStat)
                {
                    DeviceManager.DeviceSwitcher(device, true);
                }
            }
            else if (device.switchStat)
            {
                DeviceManager.DeviceSwitcher(device, false);
            }
        }
        // Returns false when the timer is disabled or has no running time, even if the device is
        // switched on.
        return deviceOn;
    }

    /// <summary>
    /// Loads room-level water supplies and meters; a template matches by deviceName only, and both
    /// kinds are placed at markerBotPot.
    /// </summary>
    public static IEnumerator LoadRoomDevice(Device device)
    {
        if (device != null)
        {
            // Only watersupply and meter have tags; any other type loads nothing.
            string findTag = string.Empty;
            switch (device.deviceType)
            {
                case DeviceType.watersupply:
                    findTag = "Supply";
                    break;
                case DeviceType.meter:
                    findTag = "Meter";
                    break;
            }

            if (findTag != string.Empty)
            {
                // Check the Position
                GameObject goPathRoomDevice;
                if (GameData.activePlayer.transform.Find(device.deviceType.ToString()))
                {
                    goPathRoomDevice = GameData.activePlayer.transform.Find(device.deviceType.ToString()).gameObject;
                }
                else
                {
                    goPathRoomDevice = new GameObject();
                    goPathRoomDevice.name = device.deviceType.ToString();
                }
                goPathRoomDevice.transform.parent = GameData.activePlayer.transform;

                // Search after the right Object
                List<GameObject> deviceList = new List<GameObject>();
                deviceList.AddRange(GameObject.FindGameObjectsWithTag(findTag));
                for (int i = 0; i < deviceList.Count; i++)
                {
                    if (device.deviceName == deviceList[i].GetComponent<Script_Device>().device.deviceName)
                    {
                        // Create and Adjust the Device
                        GameObject go;
                        // Meters are cloned without activating their children; water supplies have
                        // every child activated.
                        if (device.deviceType == DeviceType.meter)
                        {
                            Quaternion hlpAngel = GameObject.Find("markerBotPot").transform.rotation;
                            hlpAngel.y = device.objectRotation;
                            go = UnityEngine.Object.Instantiate(deviceList[i], GameObject.Find("markerBotPot").transform.position, hlpAngel);
                        }
                        else
                        {
                            Quaternion hlpAngel = GameObject.Find("markerBotPot").transform.rotation;
                            hlpAngel.y = device.objectRotation;
                            go = UnityEngine.Object.Instantiate(deviceList[i], GameObject.Find("markerBotPot").transform.position, hlpAngel);
                            foreach (Transform t in go.transform)
                            {
                                t.gameObject.SetActive(true);
                            }
                        }
                        go.transform.parent = goPathRoomDevice.transform;
                        go.tag = "Untagged";
                        go.name = deviceList[i].GetComponent<Script_Device>().device.deviceName;
                        go.GetComponent<Script_Device>().device = DeviceManager.DeepCopyDevice(device);
                        // Clearing the list ends the for loop after the yield, so only the first
                        // match is cloned.
                        deviceList.Clear();
                        yield return null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds up the light reaching one grid cell from every lamp that is switched on or has an
    /// enabled timer, whether or not the timer's window is open now.
    /// </summary>
    public static float GetLightIntensityOnRoomSpace(int roomSpaceNumber)
    {
        float lightIntensityOnSpace = 0;
        // Grid positions are read as [0, 0] for the x column, checked against roomGrowSpacesSizeX,
        // and [0, 1] for the z row, checked against roomGrowSpacesSizeZ.
        byte[,] positionOfRoomSpace = DeviceManager.GetPositionInRoom(roomSpaceNumber);
        RoomMap room = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];

        // Check the RoofSpaces
        for (int i = 0; i < room.roofspace.Count; ++i)
        {
            // Roof lamps come first; the roof index i is used as the grid position of the lamp.
            if (room.roofspace[i].device != null && room.roofspace[i].device.deviceType == DeviceType.lamp)
            {
                if (room.roofspace[i].device.switchStat || room.roofspace[i].device.Timer != null && room.roofspace[i].device.Timer.switchStatOnOff)
                {
                    // The roof-space index is given to the same position lookup as room spaces, so
                    // roof and room spaces share one grid numbering.
                    byte[,] positionOfDevice = DeviceManager.GetPositionInRoom(i);
                    byte iLightRadius = room.roofspace[i].device.lightSettings.lightRadius;

                    // Scans the square of cells within lightRadius of the lamp. The byte values
                    // are widened to int, so the ranges can go below 0; those cells are skipped by
                    // the bounds check.
                    for (int h = positionOfDevice[0, 1] - iLightRadius; h <= positionOfDevice[0, 1] + iLightRadius; ++h)
                    {
                        for (int r = positionOfDevice[0, 0] - iLightRadius; r <= positionOfDevice[0, 0] + iLightRadius; ++r)
                        {
                            // Only cells from 0 up to and including the grow-space counts are
                            // counted.
                            if (r <= room.roomGrowSpacesSizeX && h <= room.roomGrowSpacesSizeZ && r >= 0 && h >= 0)
                            {
                                if (r == positionOfRoomSpace[0, 0] && h == positionOfRoomSpace[0, 1])
                                {
                                    // A lamp reaching the cell adds intensity / ((|dx| + 1) * 4)
                                    // plus intensity / ((|dz| + 1) * 4). Example: intensity 80 at
                                    // distance 1 in x and 0 in z gives 80 / 8 + 80 / 4 = 10 + 20 =
                                    // 30. A lamp over the cell itself gives half its intensity.
                                    lightIntensityOnSpace += room.roofspace[i].device.lightSettings.lightIntensity / ((Math.Abs(positionOfDevice[0, 0] - positionOfRoomSpace[0, 0]) + 1) * 4);
                                    lightIntensityOnSpace += room.roofspace[i].device.lightSettings.lightIntensity / ((Math.Abs(positionOfDevice[0, 1] - positionOfRoomSpace[0, 1]) + 1) * 4);
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
        }

        // Check the RoomSpaces
        for (int j = 0; j < room.roomspace.Count; ++j)
        {
            // Lamps standing on room spaces are handled the same way, using the room-space index
            // as their grid position.
            if (room.roomspace[j].device != null && room.roomspace[j].device.deviceType == DeviceType.lamp)
            {
                if (room.roomspace[j].device.switchStat || room.roomspace[j].device.Timer != null && room.roomspace[j].device.Timer.switchStatOnOff)
                {
                    byte[,] positionOfDevice = DeviceManager.GetPositionInRoom(j);
                    byte iLightRadius = room.roomspace[j].device.lightSettings.lightRadius;

                    for (int h = positionOfDevice[0, 1] - iLightRadius; h <= positionOfDevice[0, 1] + iLightRadius; ++h)
                    {
                        for (int r = positionOfDevice[0, 0] - iLightRadius; r <= positionOfDevice[0, 0] + iLightRadius; ++r)
                        {
                            if (r <= room.roomGrowSpacesSizeX && h <= room.roomGrowSpacesSizeZ && r >= 0 && h >= 0)
                            {
                                if (r == positionOfRoomSpace[0, 0] && h == positionOfRoomSpace[0, 1])
                                {
                                    lightIntensityOnSpace += room.roomspace[j].device.lightSettings.lightIntensity / ((Math.Abs(positionOfDevice[0, 0] - positionOfRoomSpace[0, 0]) + 1) * 4);
                                    lightIntensityOnSpace += room.roomspace[j].device.lightSettings.lightIntensity / ((Math.Abs(positionOfDevice[0, 1] - positionOfRoomSpace[0, 1]) + 1) * 4);
                                }
                            }
                        }
                    }
                }
            }
        }
        // The sum of every reaching lamp's share; 0 when no lamp in range is on or has an enabled
        // timer.
        return lightIntensityOnSpace;
    }
}
