using System;

namespace MUI
{
	// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
	public class MUITC
	{
		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUITC(byte h, byte m, byte s, byte f, MUITCType type)
		{
			m_h = h;
			m_m = m;
			m_s = s;
			m_f = f;
			m_type = type;
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public byte H
		{
			get { return m_h; }
			set { m_h = value; }
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public byte M
		{
			get { return m_m; }
			set { m_m = value; }
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public byte S
		{
			get { return m_s; }
			set { m_s = value; }
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public byte F
		{
			get { return m_f; }
			set { m_f = value; }
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUITCType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		// H:M:S;F
		private byte m_h;
		private byte m_m;
		private byte m_s;
		private byte m_f;
		private MUITCType m_type;
	}
}
