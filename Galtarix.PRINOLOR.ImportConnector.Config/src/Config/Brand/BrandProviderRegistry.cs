namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    public class BrandProviderRegistry
    {
        private static IBrandProvider _provider=null;

        private BrandProviderRegistry()
        {
        }


        /// <summary>
        /// The double-checked lock creates the provider once, on first use. Later calls return that
        /// same instance without locking.
        /// </summary>
        public static IBrandProvider Instance()
        {

            if (_provider == null)
            {

                lock (typeof(BrandProviderRegistry))
                {
                    if (_provider == null)
                        _provider = BrandProviderFactory.CreateBrandProvider();

                }
            }
            return _provider;

        }
        public static bool IsPRINOLOR { get; set; }
    }
}
