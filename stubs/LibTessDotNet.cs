// Stand-in for LibTessDotNet's vector type, named by src/LibTessDotNet; nothing calls its members.
namespace LibTessDotNet
{
	public struct Vec3
	{
	}
}
