// Stand-in for MLSTILLSOURCELib, the CG vendor's still and colour-bar source filter (a COM
// server that can't be had here). It keeps the output props it is given and describes them as
// the source of the graph; it makes no picture.
using DirectShowLib;

namespace MLSTILLSOURCELib
{
	public enum eMGFCC { }

	public enum eMGInterlace { MG_STILL_PROGRESSIVE, MG_STILL_INTERLACE_UPPER, MG_STILL_INTERLACE_LOWER }

	public struct MG_VID_PROPS
	{
		public eMGFCC fccType;
		public int nWidth;
		public int nHeight;
		public int nAspectX;
		public int nAspectY;
		public double dblRate;
		public eMGInterlace eInterlace;
	}

	public interface IMLStillSource
	{
		void SetOutputProps(ref MG_VID_PROPS pProps);
	}

	public class CoMLStillSourceClass : IMLStillSource, IBaseFilter
	{
		MG_VID_PROPS m_props;

		public void SetOutputProps(ref MG_VID_PROPS pProps) { m_props = pProps; }

		public int Stop() { return 0; }
		public int Run(long tStart) { return 0; }

		public override string ToString()
		{
			return "colour bars " + m_props.nWidth + "x" + m_props.nHeight + " aspect " + m_props.nAspectX + ":" + m_props.nAspectY +
				" " + m_props.dblRate + " fps " + m_props.eInterlace;
		}
	}
}
