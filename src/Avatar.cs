using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//AVATAR
//A person's face built from a seed, with kit colours for players and a speaking state.
//*******************************************************************************
public class Avatar : MonoBehaviour
{
    public static class CustomColorIDs
    {
        public const int Primary = 1;
        public const int Secondary = 2;
    }

    private int _seed;
    private int _clothesStyle;
    private Color _clothesColor1;
    private Color _clothesColor2;
    private bool _speaking;

    public void SetFromSeed(int seed)
    {
        _seed = seed;
    }

    public void SetPlayerClothes(int style, Color color1, Color color2)
    {
        _clothesStyle = style;
        _clothesColor1 = color1;
        _clothesColor2 = color2;
    }

    public void Speak(bool speaking)
    {
        _speaking = speaking;
    }

    //A new random face; the two values pick the face's group (0, 0: any)
    public static int GetRandomSeed(int a, int b)
    {
        return (a * 31 + b) * 100000 + Random.Range(1, 100000);
    }

    //The seed of the board's face, which shows the board's mood at the club
    public static int GetSeedForBoard(Club club)
    {
        return club == null ? 0 : club.ClubID * 10 + club.BoardStyle;
    }
}
