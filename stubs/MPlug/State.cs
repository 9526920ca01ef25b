// Stands in for MPlug's State: the stage an opening or closing panel reports.
namespace MPlug
{
    public enum State
    {
        Start,
        End
    }
}
