namespace EarthGeodataImporter
{
    public enum ImportMode
    {
        Normal = 0,
        Silent = 1
    }

    enum TileType
    {
        Static = 0,
        VectorStreets,
        TerrainRGB
    }

    enum ElevationSource
    {
        Dorvilin = 0,
        Mapbox
    }
}
