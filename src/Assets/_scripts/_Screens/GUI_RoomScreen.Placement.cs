/*
 * Snaps a dragged device, plant, pot or pot device to the 0.25-unit grid of the current apartment
 * room and commits the move into the saved room data. GetPositionMoving snaps a world position,
 * and GetRoomspaceNumberOfPosition turns a position into a row-major slot index.
 * GetPositionAndSetMoverToEmptySpace uses both to move the arrow gizmo onto the candidate slot
 * only when that slot is free. SetMovedObjectToRoomSpace then reads the arrows' final position,
 * updates placing numbers, swaps the source and target entries of the roomspace or roofspace list,
 * and repositions the scene objects. They share GameData state: the selected objects, their saved
 * pre-move positions, the active screen name and the current apartment, room and slot numbers.
 */
using UnityEngine;

public partial class GUI_RoomScreen : MonoBehaviour
{
    /// <summary>
    /// Ends a move: the target slot is where the arrows stand after
    /// GetPositionAndSetMoverToEmptySpace. If the snapped slot was not free, that is the arrows'
    /// previous slot, so the object lands there instead. Afterwards the selection is cleared and
    /// the arrows are hidden.
    /// </summary>
    public void SetMovedObjectToRoomSpace()
    {
        PosNum posNum = GetPositionAndSetMoverToEmptySpace();
        bool moveDevice = false;
        // Writes the target slot onto the data behind the selected scene object. A plant carries
        // its pot and that pot's device along. The pot-only branch runs only when the selected
        // object has neither a device nor a plant component, or no object is selected.
        if (GameData.currentSpaceObject != null && GameData.currentSpaceObject.GetComponent<Script_Device>() != null)
        {
            GameData.currentSpaceObject.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
            // Only devices of the Room kind are renumbered later through the room's device list;
            // in every other case the later switch renumbers whatever the moved slot entry holds.
            if (GameData.currentSpaceObject.GetComponent<Script_Device>().device.deviceRoomSpace == DeviceRoomSpace.Room)
            {
                moveDevice = true;
            }
        }
        else if (GameData.currentSpaceObject != null && GameData.currentSpaceObject.GetComponent<Script_Plant>() != null)
        {
            GameData.currentSpaceObject.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
            if (GameData.currentSpaceObjectPot != null)
            {
                GameData.currentSpaceObjectPot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                if (GameData.currentSpaceObjectPotDevice != null)
                {
                    GameData.currentSpaceObjectPotDevice.GetComponent<Script_Device>().device.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                }
            }
        }
        else if (GameData.currentSpaceObjectPot != null && GameData.currentSpaceObjectPot.GetComponent<Script_Pot>() != null)
        {
            GameData.currentSpaceObjectPot.GetComponent<Script_Pot>().pot.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
        }

        // Holders for the entry now at the target slot. The first switch moves the source entry
        // (index actualRoomSpaceNumber) into the target, and the second writes these saved values
        // into the source, so the two switches together swap the two entries.
        RoomSpace recentRoomSpace = new RoomSpace();
        RoofSpace recentRoofSpace = new RoofSpace();
        RoomSpaceObject recentRoomSpaceObject = RoomSpaceObject.none;
        switch (GameData.activeScreenName)
        {
            case "RoofSpace":
                // Roof slots: save the target entry, copy the source entry over it, then renumber
                // only its device.
                recentRoofSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[posNum.roomSpaceNumber];

                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[posNum.roomSpaceNumber] =
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber];
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[posNum.roomSpaceNumber].device.roomSpaceNumberPlacing = posNum.roomSpaceNumber;

                break;
            case "RoomSpace":
                recentRoomSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber];
                // The target's roomSpaceObject is kept separately and is assigned back onto the
                // source slot explicitly in the second switch.
                recentRoomSpaceObject = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].roomSpaceObject;

                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber] =
                       GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber];
                if (moveDevice)
                {
                    // Renumbers only the first device in roomDevice whose name and room-space kind
                    // match the moved device and whose placing is still the source slot. If none
                    // matches, the list is left as it is.
                    foreach (Device d in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                    {
                        if (d.deviceName == GameData.currentSpaceObject.GetComponent<Script_Device>().device.deviceName &&
                            d.deviceRoomSpace == GameData.currentSpaceObject.GetComponent<Script_Device>().device.deviceRoomSpace &&
                            d.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
                        {
                            d.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                            break;
                        }
                    }
                }
                else
                {
                    // Without a room device, each object the moved entry holds (device, plant, pot
                    // and the pot's device) gets the target slot, checking each for null first.
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].device != null)
                    {
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].device.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                    }
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].plant != null)
                    {
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].plant.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                    }
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot != null)
                    {
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.potDevice != null)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                        }
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.roomSpaceNumberPlacing = posNum.roomSpaceNumber;

                    }
                }
                break;
            // Same swap and renumbering as RoomSpace, also on the roomspace list.
            case "PotSpace":
                recentRoomSpace = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber];
                recentRoomSpaceObject = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].roomSpaceObject;

                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber] =
                       GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber];
                if (moveDevice)
                {
                    foreach (Device d in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                    {
                        if (d.deviceName == GameData.currentSpaceObject.GetComponent<Script_Device>().device.deviceName &&
                            d.deviceRoomSpace == GameData.currentSpaceObject.GetComponent<Script_Device>().device.deviceRoomSpace &&
                            d.roomSpaceNumberPlacing == GameData.current.actualRoomSpaceNumber)
                        {
                            d.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                            break;
                        }
                    }
                }
                else
                {
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].device != null)
                    {
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].device.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                    }
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].plant != null)
                    {
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].plant.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                    }
                    if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot != null)
                    {
                        if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.potDevice != null)
                        {
                            GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.potDevice.roomSpaceNumberPlacing = posNum.roomSpaceNumber;
                        }
                        GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[posNum.roomSpaceNumber].pot.roomSpaceNumberPlacing = posNum.roomSpaceNumber;

                    }
                }
                break;
        }


        // Completes the swap by putting the saved target entry into the source slot. This must run
        // before actualRoomSpaceNumber is overwritten below, because both switches use it as the
        // source index.
        switch (GameData.activeScreenName)
        {
            case "RoofSpace":
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber] = recentRoofSpace;
                break;
            case "RoomSpace":
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber] = recentRoomSpace;
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = recentRoomSpaceObject;
                break;
            case "PotSpace":
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber] = recentRoomSpace;
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].roomSpaceObject = recentRoomSpaceObject;
                break;
        }

        // From here on the moved object's slot is the current slot for the rest of the screen.
        GameData.current.actualRoomSpaceNumber = posNum.roomSpaceNumber;

        // setTheMarker runs only after the current slot number above has been updated.
        setTheMarker();

        // Horizontal position comes from the snapped target, and height comes from the position
        // saved when the move began. The saved position is zeroed right after use.
        if (GameData.currentSpaceObject != null) GameData.currentSpaceObject.position = new Vector3(posNum.position.x, GameData.savePositionMoving.y, posNum.position.z);
        moveArrowsObject.transform.position = new Vector3(posNum.position.x, moveArrowsObject.transform.position.y, posNum.position.z);
        markerBot.transform.position = new Vector3(posNum.position.x, markerBot.transform.position.y, posNum.position.z);
        GameData.savePositionMoving = Vector3.zero;


        // A pot and its pot device follow to the same x/z, each keeping its own saved height.
        if (GameData.currentSpaceObjectPot != null)
        {
            GameData.currentSpaceObjectPot.position = new Vector3(posNum.position.x, GameData.savePositionMovingPot.y, posNum.position.z);
            GameData.savePositionMovingPot = Vector3.zero;

            if (GameData.currentSpaceObjectPotDevice != null)
            {
                GameData.currentSpaceObjectPotDevice.position = new Vector3(posNum.position.x, GameData.savePositionMovingPotDevice.y, posNum.position.z);
                GameData.savePositionMovingPotDevice = Vector3.zero;
            }
        }

        // Clearing the selection and isMoveObject ends the move, so a later call without a new
        // selection finds nothing to place.
        GameData.currentSpaceObject = null;
        GameData.currentSpaceObjectPot = null;
        GameData.currentSpaceObjectPotDevice = null;
        GameData.isMoveObject = false;
        moveArrowsObject.SetActive(false);
    }

    /// <summary>
    /// Converts a world position to a slot index on a 0.25-unit grid anchored at the apartment's
    /// positionX/positionZ, with rows along z, each row roomGrowSpacesSizeX slots wide. Example:
    /// origin (0, 0), width 4, position x 0.5, z 0.75 gives column 2 and row 3, so the index is 3 *
    /// 4 + 2 = 14.
    /// </summary>
    public int GetRoomspaceNumberOfPosition(Vector3 position)
    {
        int roomspaceNumber = Mathf.RoundToInt((position.z - GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionZ) / 0.25f) * GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomGrowSpacesSizeX + Mathf.RoundToInt((position.x - GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionX) / 0.25f);
        // Only the combined index is clamped to the roomspace list, not the row or column
        // separately. With 12 entries, index 14 becomes 11 and -3 becomes 0. The roomspace count
        // also bounds indices used for the roofspace list.
        if (roomspaceNumber > GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - 1)
        {
            roomspaceNumber = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace.Count - 1;
        }
        else if (roomspaceNumber < 0)
        {
            roomspaceNumber = 0;
        }
        return roomspaceNumber;
    }

    /// <summary>
    /// Snaps x and z to the nearest 0.25 grid point measured from the apartment origin and fixes y
    /// at 0.25. Example: origin x 1.0, z 2.0, position x 1.37, z 2.6 gives 0.37 / 0.25 = 1.48,
    /// rounded to 1, so x is 1.25, and 0.6 / 0.25 = 2.4, rounded to 2, so z is 2.5.
    /// </summary>
    public Vector3 GetPositionMoving(Vector3 position)
    {
        float x = Mathf.RoundToInt((position.x - GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionX) / 0.25f);
        float z = Mathf.RoundToInt((position.z - GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionZ) / 0.25f);

        Vector3 returnPosition = new Vector3(GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionX + x * 0.25f, 0.25f, GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].positionZ + z * 0.25f);

        return returnPosition;
    }

    /// <summary>
    /// Moves the arrow gizmo onto the slot under the dragged object if the rules of the active
    /// screen allow it. It returns the arrows' resulting position and slot, so the result is their
    /// old place when the candidate is refused.
    /// </summary>
    public PosNum GetPositionAndSetMoverToEmptySpace()
    {
        Vector3 objectPosition = new Vector3();

        // The candidate comes from the selected object, else the pot, else the pot device, each
        // snapped to the grid.
        if (GameData.currentSpaceObject != null)
        {
            objectPosition = GetPositionMoving(GameData.currentSpaceObject.position);
        }
        else if (GameData.currentSpaceObjectPot != null || GameData.currentSpaceObjectPotDevice != null)
        {
            if (GameData.currentSpaceObjectPot != null)
            {
                objectPosition = GetPositionMoving(GameData.currentSpaceObjectPot.position);
            }
            else
            {
                objectPosition = GetPositionMoving(GameData.currentSpaceObjectPotDevice.position);
            }
        }
        else
        {
            // With nothing selected, the arrows' own position is used unsnapped, and only its slot
            // index matters below.
            objectPosition = moveArrowsObject.transform.position;
        }

        int numOfActPosFromObject = GetRoomspaceNumberOfPosition(objectPosition);

        switch (GameData.activeScreenName)
        {
            // Roof slots accept the arrows only when the candidate holds no device.
            case "RoofSpace":

                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[numOfActPosFromObject].device == null)
                {
                    moveArrowsObject.transform.position = new Vector3(objectPosition.x, moveArrowsObject.transform.position.y, objectPosition.z);
                }
                break;
            case "RoomSpace":
                // Room slots accept the candidate if it is the object's own current slot or if it
                // holds no device, plant or pot. Even then, a watersupply device placed on it in
                // the room's device list blocks the move.
                if (numOfActPosFromObject == GameData.current.actualRoomSpaceNumber || (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[numOfActPosFromObject].device == null &&
                     GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[numOfActPosFromObject].plant == null &&
                     GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[numOfActPosFromObject].pot == null))
                {
                    bool watersupplyIs = false;
                    // Scans the room's device list because a watersupply device there marks its
                    // slot by placing number, which the slot entry itself may not show.
                    foreach (Device d in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                    {
                        if (d.roomSpaceNumberPlacing == numOfActPosFromObject && d.deviceType == DeviceType.watersupply)
                        {
                            watersupplyIs = true;
                            break;
                        }
                    }
                    if (!watersupplyIs)
                        moveArrowsObject.transform.position = new Vector3(objectPosition.x, moveArrowsObject.transform.position.y, objectPosition.z);
                }
                break;
            case "PotSpace":
                // Pot screen: the candidate needs no device and no pot in its slot entry. A plant
                // there does not block it, and the own-slot exception of the room screen does not
                // apply. The same watersupply check follows.
                if (GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[numOfActPosFromObject].device == null &&
                     GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[numOfActPosFromObject].pot == null)
                {
                    bool watersupplyIs = false;
                    foreach (Device d in GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomDevice)
                    {
                        if (d.roomSpaceNumberPlacing == numOfActPosFromObject && d.deviceType == DeviceType.watersupply)
                        {
                            watersupplyIs = true;
                            break;
                        }
                    }
                    if (!watersupplyIs)
                        moveArrowsObject.transform.position = new Vector3(objectPosition.x, moveArrowsObject.transform.position.y, objectPosition.z);
                }
                break;
        }

        // The result is read back from the arrows, not from the candidate, so a refused candidate
        // yields the previous arrow slot. Only y of the arrows' existing position is kept.
        PosNum posNum = new PosNum();
        posNum.position = moveArrowsObject.transform.position;
        posNum.roomSpaceNumber = GetRoomspaceNumberOfPosition(moveArrowsObject.transform.position);
        // Logs the arrows' z next to the candidate index, which differ from the result when the
        // candidate was refused.
        Debug.Log(posNum.position.z + " - " + numOfActPosFromObject);
        return posNum;
    }
}
