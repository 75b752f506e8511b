/*
 * Formats up to nine decimals without trailing zeros: 2.50 gives "2.5 PKT".
 */
namespace SelnoTro.UISupport
{
    static class PktWalletUtil
    {
        public static string FormatPktAmount(decimal amount)
        {
            return amount.ToString("0.#########") + " PKT";
        }
    }
}
