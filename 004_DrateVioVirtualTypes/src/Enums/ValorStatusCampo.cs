using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Values of a batch's situacao beyond those of its sending (documentoeletronicolote.situacao:
	/// 1 pending, 2 sent, 3 processed, 4 failed, 5 rejected, as the GNRE senders set them).
	/// </summary>
	public enum ValorStatusCampo
	{
		/// <summary>The guide was printed: the batch is not sent again.</summary>
		IMPRESSO = 6
	}
}
