/*
 * Each role is a distinct power of two, so roles can be OR-combined into one int.
 */
namespace LORVIRO.Entity
{
    public enum UserPrivilege: int
    {
        ROLE_GENERAL_USER = 1,
        ROLE_ENROLL_USER = 2,
        ROLE_VIEW_USER = 4,
        ROLE_SUPER_USER = 8,
        ROLE_CUSTOMER = 16,
    }
}
