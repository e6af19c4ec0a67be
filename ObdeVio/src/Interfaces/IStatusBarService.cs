/*
 * Applies status bar behavior for the given content page.
 */
namespace ObdeVio.Interfaces;

public interface IStatusBarService
{
    void ApplyStatusBarBehavior(ContentPage page);
}
