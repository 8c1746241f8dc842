/*
 * Declares an empty class with no members and no protobuf contract attribute.
 */
namespace Server.Data
{
    public class RongYaoCardData
	{
	}
}
