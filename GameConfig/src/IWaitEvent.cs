// Something EventWaiter can wait on until the given event has finished.
public interface IWaitEvent
{
    bool IsEventFinished(object evt);
}
