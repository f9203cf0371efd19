/*
 * Receives a text description of each step a publisher performs.
 */
namespace Dorvanex.ApplicationUpdater.Publishing
{
    public interface IPublisherOutput
    {
        void OnNextPublisherStep(string step);
    }
}
