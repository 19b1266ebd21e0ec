/*
 * Defines two enums numbered from 1, so an unset value of either type, zero, matches no member.
 */
namespace DrateVio.Virtual.Util.Rest
{
    public enum TipoClient
    {
        WEB = 1,
        HTTP = 2,
        RESTSHARP = 3,
    }

    public enum TipoParametro
    {
        QUERY = 1,
        TEMPLATE = 2,
        HEADER = 3,
        MATRIX = 4,
        PLAIN = 5,
        COOKIE = 6,
        URLENCODED = 7,
        MULTIPART = 8, 
        MULTIPARTFILE = 9
    }
}
