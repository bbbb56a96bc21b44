namespace EarthGeodataImporter
{
    /// <summary>
    /// Bounds given by the south-west and north-east corners.
    /// </summary>
    public struct LngLatBounds
    {
        public Coordinates2D sw;
        public Coordinates2D ne;
    }
}
