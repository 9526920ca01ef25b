// Stands in for DOTween's Ease: the easing curves the game names, and OutQuad, DOTween's default.
namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad,
        InCirc,
        OutCirc,
        OutCubic,
        OutQuart,
        OutBack
    }
}
