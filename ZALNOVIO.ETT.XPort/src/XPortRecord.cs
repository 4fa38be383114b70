/*
 * Declares an enum numbering records 0 through 9; with no access modifier it is internal, so only
 * this assembly can use it.
 */
namespace ZALNOVIO
{
    namespace ETT
    {
        namespace XPort
        {
            enum XPortRecord
            {
                Record00 = 0,
                Record01 = 1,
                Record02 = 2,
                Record03 = 3,
                Record04 = 4,
                Record05 = 5,
                Record06 = 6,
                Record07 = 7,
                Record08 = 8,
                Record09 = 9
            }
        }
    }
}
