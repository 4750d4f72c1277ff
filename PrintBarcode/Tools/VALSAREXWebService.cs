namespace PrintBarcode.Tools
{
    /// <summary>
    /// The web service proxy every screen creates: the URL comes from the
    /// PrintBarcode_BrisaVel_Service setting (read by the base constructor), and each call carries
    /// the signed-in user in MySoapHeader.
    /// </summary>
    public class VALSAREXWebService : BrisaVel.Service
    {
        public VALSAREXWebService()
        {
            this.MySoapHeaderValue = new BrisaVel.MySoapHeader
            {
                UserName = Config.LoginUser?.UserName,
                Password = Config.Password
            };
        }
    }
}
