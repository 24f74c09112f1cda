// A breakable scene object that can be put back to its starting state.
public interface IResetBreakObj
{
    void Reset();
}
