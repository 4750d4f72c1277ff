using PrintBarcode.Tools;

namespace PrintBarcode
{
    /// <summary>
    /// The signed-in user and customer, set by the sign-in form and read by every screen.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The signed-in user; null until sign-in succeeds.
        /// </summary>
        public static BrisaVel.LoginUser LoginUser;

        /// <summary>
        /// The signed-in user's customer; ProductModelForm refreshes it when it loads its list.
        /// </summary>
        public static BrisaVel.Customer LoginCustomer;

        /// <summary>
        /// The password given at sign-in, sent with the user name in every call's SOAP header.
        /// </summary>
        public static string Password;

        /// <summary>
        /// Asks the service whether the signed-in user may print QR-code labels.
        /// </summary>
        public static bool IsPrintBarcodeAuthorized()
        {
            return new VALSAREXWebService().IsPrintBarcodeAuthorized((int)LoginUser.ID);
        }

        /// <summary>
        /// Asks the service whether the signed-in user may print garment labels (from Excel, and
        /// import garment data).
        /// </summary>
        public static bool HasPrintFromExcelAuthorized()
        {
            return new VALSAREXWebService().IsPrintDressAuthorized((int)LoginUser.ID);
        }
    }
}
