/// <summary>
/// Room lobby states: start and prepare button modes, player readiness and the two team colours.
/// </summary>
enum GameButtonType : uint
{
    StartButtonDisable = 1,
    StartButtonNormal = 2,
    PrepareButton = 3,
    CancelPrepareButton = 4,
}

enum PlayerState : uint
{
    StateNoPrepare = 0,
    StatePrepare = 1,
}

enum TeamGroup
{
    RED = 0,
    BLUE = 1,
}
