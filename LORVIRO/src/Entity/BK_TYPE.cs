namespace LORVIRO.Entity
{
    /// <summary>
    /// Backup numbers of enrollments that are not fingerprints, password or card. The face
    /// picture kept on a user (UserForm saves it with backup number 13) is BIO_BK_FACE.
    /// </summary>
    public enum BK_TYPE
    {
        BIO_BK_FACE = 13
    }
}
