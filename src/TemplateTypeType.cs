/*
 * Template kinds are ASCII bytes: Full is '1', Increment '2' and BackUp '3'.
 */
namespace GalraZo.CTPInterop
{
	public enum TemplateTypeType : byte
	{
		Full = (byte)'1',
		Increment,
		BackUp
	}
}
