namespace Cube.Model
{
    /// <summary>
    /// Model of the start page. The presenter creates it but reads nothing from it.
    /// </summary>
    public class StartPageModel
    {
    }
}
