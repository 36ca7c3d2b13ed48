/*
 * Declares a single-member enum whose BUFF_EQUIP value is fixed at 13.
 */
namespace SyviRio
{
    public enum CONSTANT
    {
        BUFF_EQUIP = 13,
    }
}
