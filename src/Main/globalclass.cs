namespace Main
{
    /// <summary>Shared state holder of the support library; global.glc keeps one instance.</summary>
    public class globalclass
    {
    }
}
