/*
 * A data holder for one room map: id, name, player limit, enabled flag and thumbnail id, exposed
 * as read/write properties over private fields.
 */
using UnityEngine;

public class RoomMapData
{
    private uint mapID;
    private string mapName;
    private uint maxPlayerNum;
    private bool isEnable;
    private string mapThumbID;

    public uint MapId
    {
        set { this.mapID = value; }
        get { return this.mapID; }
    }

    public string MapName
    {
        set { this.mapName = value; }
        get { return this.mapName; }
    }

    public uint MaxPlayerNum
    {
        set { this.maxPlayerNum = value; }
        get { return this.maxPlayerNum; }
    }

    public bool IsEnable
    {
        set { this.isEnable = value; }
        get { return this.isEnable; }
    }

    public string MapThumbID
    {
        set { this.mapThumbID = value; }
        get { return this.mapThumbID; }
    }

    /// <summary>
    /// Returns every field to its empty value: zeros, false, and empty strings rather than null, so
    /// reading a string right after Reset gives an empty string.
    /// </summary>
    internal void Reset()
    {
        this.mapID = 0;
        this.mapName = string.Empty;
        this.maxPlayerNum = 0;
        this.isEnable = false;
        this.mapThumbID = string.Empty;
    }
}
