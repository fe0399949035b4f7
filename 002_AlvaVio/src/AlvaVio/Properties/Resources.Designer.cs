namespace AlvaVio.Properties {
    internal partial class Resources {
    }
}
