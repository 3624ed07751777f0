namespace CGDemo
{
	/// <summary>
	/// One entry of the Res list: the still source's output props and the label shown for them.
	/// </summary>
	public class CResInfo
	{
		public int m_nWidth;
		public int m_nHeight;
		public int m_nAspectX;
		public int m_nAspectY;
		public double m_dblFrameRate;
		public MLSTILLSOURCELib.eMGInterlace m_eInterlace;
		string m_sName;

		public CResInfo(int _nWidth, int _nHeight, int _nAspectX, int _nAspectY, double _dblFrameRate, MLSTILLSOURCELib.eMGInterlace _eInterlace, string _sName)
		{
			m_nWidth = _nWidth;
			m_nHeight = _nHeight;
			m_nAspectX = _nAspectX;
			m_nAspectY = _nAspectY;
			m_dblFrameRate = _dblFrameRate;
			m_eInterlace = _eInterlace;
			m_sName = _sName;
		}

		public override string ToString()
		{
			return m_sName;
		}
	}
}
