/*
 * Gives names to parameter numbers within each group, split into range parameters and list
 * parameters for groups 1-4. PI names the six value positions of a parameter read reply.
 * ParametersGroupe maps groups 1-4 to array indexes 0-3.
 */
namespace SolriTo
{
	/// <summary>
	/// Positions of the values in the reply to a parameter read (command 6).
	/// </summary>
	public enum PI
	{
		/// <summary>
		/// The six members run 0 to 5, matching the six values in a command 6 reply.
		/// </summary>
		CV=0,
		MAX,
		MIN,
		DECIMAL,
		BOUNDARY,
		DISPLAYSYMBOL
	};

	/// <summary>
	/// Parameter groups 1-4 as indexes of the document's parameter arrays.
	/// </summary>
	public enum ParametersGroupe
	{
		G1=0,
		G2,
		G3,
		G4,
		/// <summary>
		/// Equals 4, the number of groups G1-G4 and not a group of its own.
		/// </summary>
		InverterList_Max
	};

	#region parameter numbers of the range parameters
	public enum ParameterRange_G1
	{
		P101=1, P102=2, P103=3, P104=4, P107=7, P108=8, P109=9, P110=10, P111=11, P114=14
	};

	public enum ParameterRange_G2
	{
		P201=1, P202=2, P203=3, P204=4, P205=5, P206=6, P207=7, P208=8, P209=9, P210=10,
		P212H=12, P214H=14, P216=16, P220=20, P221=21, P225=25, P227=27, P229=29, P231=31,
		P232=32, P234=34, P237=37, P121=121, P141=141
	};

	public enum ParameterRange_G3
	{
		P301=1, P302=2, P303=3, P306=6, P307=7, P308=8
	};

	public enum ParameterRange_G4
	{
		P409=9, P410=10
	};
	#endregion

	#region parameter numbers of the list parameters
	public enum ParameterList_G1
	{
		P105=5, P106=6, P112=12, P1130=13, P1131=131, P1132=132, P1133=133, P1134=134
	};

	public enum ParameterList_G2
	{
		P211=11, P213=13, P215=15, P217=17, P218=18, P219=19, P222=22, P223=23, P224=24,
		P226=26, P228=28, P230=30, P233=33, P235=35, P236=36, P238=38, P239=39, P240=40
	};

	public enum ParameterList_G3
	{
		P304=4, P305=5, P309=9, P310=10
	};

	public enum ParameterList_G4
	{
		P401=1, P402=2, P403=3, P404=4, P405=5, P406=6, P407=7, P408=8
	};
	#endregion
}

namespace SerialCom_Product
{
}
