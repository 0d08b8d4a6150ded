/*
 * Message type codes start at 1000, so Game_Change_Scene is 1001, Gane_Scene_State is 1005, and
 * each member in between adds one.
 */
namespace TankUnity
{
    enum GameMessageType
    {
        Game_Command_Type_Begin = 1000,
        Game_Change_Scene,
        Game_UI_Message,
        Game_Error_Message,
        Game_Arena_UI_Message,
        Gane_Scene_State,
    }
}
