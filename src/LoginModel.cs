/*
 * Data carries the signed-in user as Item, with ids, role, company and dealer numbers, email, name
 * and an active flag. It also carries a Token typed as object, which leaves the token's shape
 * open.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class LoginModel : DataResult
    {
        public DataLogin Data { get; set; }
    }


    public class Item
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int UserRoleId { get; set; }
        public string CompanyNumber { get; set; }
        public string DealerCode { get; set; }
        public string DealerId { get; set; }
        public string Email { get; set; }
        public string EmployeeNumber { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
    }

    public class DataLogin
    {
        public Item Item { get; set; }
        public object Token { get; set; }
    }
}
