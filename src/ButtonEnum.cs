/// <summary>
/// Four button kinds; NO_BUTTON is first, so it is the default zero.
/// </summary>
enum ButtonEnum
{
    NO_BUTTON,
    FRAME_BUTTON,
    COLLISION_BUTTON,
    ANCHOR_BUTTON,
}
