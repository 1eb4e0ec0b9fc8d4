namespace ValroRa.Forms.ActivationFeature
{
    /// <summary>
    /// What an activation level allows: the number of rows a list or report shows.
    /// </summary>
    public interface IAppFeature
    {
        int MaxRows { get; }
    }

    /// <summary>
    /// Trial.
    /// </summary>
    public class LevelZeroFeature : IAppFeature
    {
        public int MaxRows => 10;
    }

    public class LevelOneFeature : IAppFeature
    {
        public int MaxRows => 1000;
    }

    public class LevelNineFeature : IAppFeature
    {
        public int MaxRows => int.MaxValue;
    }
}
