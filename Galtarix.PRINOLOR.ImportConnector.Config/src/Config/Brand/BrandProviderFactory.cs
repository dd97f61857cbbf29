namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    public class BrandProviderFactory
    {
        public static IBrandProvider CreateBrandProvider()
        {
            // IsPRINOLOR selects the PRINOLOR brand; every other case gets the AEFI provider.
            return BrandProviderRegistry.IsPRINOLOR ? new PrinolorBrandProvider() : new AEFIBrandProvider() as IBrandProvider;
        }
    }
}
