namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Id and value entry extended with a code, an order number and an integer state.
    /// </summary>
    public class TaskMobile : BaseMobile
    {
        public string Code { get; set; }

        public int Order { get; set; }

        public int State { get; set; }
    }
}
