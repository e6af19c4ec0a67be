/*
 * Asks for an update of the app identified by the given package string.
 */
namespace ObdeVio.Interfaces;

public interface IInAppUpdateService
{
    void PromptUpdate(string package);
}
