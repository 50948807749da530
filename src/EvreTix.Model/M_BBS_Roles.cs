/*
 * Row shape for BBS_Roles; RoleID is the key, and the other four properties form the update's SET
 * list.
 */
namespace EvreTix.Model
{
    public class M_BBS_Roles
    {
        public int RoleID { get; set; }
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public int RoleMaxPostAttachmentsSize { get; set; }
        public int RoleMaxFileSize { get; set; }
    }
}
