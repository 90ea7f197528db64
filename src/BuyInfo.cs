namespace FenvaRix
{
    public static class BuyInfo
    {
        /// <summary>
        /// The buy link is the product page from the product settings.
        /// </summary>
        public static string getBuyNowUrl()
        {
            return ParamLists.ProductPage;
        }
    }
}
