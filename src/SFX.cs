namespace MelriLio_Enums
{
    //The game's sound effects
    public enum SFX
    {
        rewardGiven
    }
}
