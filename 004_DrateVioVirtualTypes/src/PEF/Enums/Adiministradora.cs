/*
 * Names freight payment administrators by explicit numbers that follow no declaration order and
 * leave gaps (12, 15, 18, 21, 25), with three members in the 170s; converting a stored int picks
 * the member by value, so changing a number remaps that value.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum Adiministradora
	{
		ANTT = 13,
		Apisul = 2,
		DEPOSITO_ONLINE = 3,
		EFRETE_EFBR = 5,
		EFRETE_WIZARD = 6,
		EFrete = 4,
		EFrete2 = 7,
		EFrete3 = 8,
		EFrete_3_0 = 9,
		ESocialFrete = 10,
		Extratta = 11,
		GPSPamcary = 1,
		IntegraçãoValePedagioPagBem = 14,
		MoveMais = 174,
		NVCC = 16,
		PagBem = 17,
		Repom = 19,
		SemParar = 172,
		SemPararEmpresa = 22,
		SemPararEmpresas = 20,
		SemPararEmpresas2 = 23,
		SemParar_Empresas_Versao_1 = 24,
		TARGET2 = 26,
		Targer = 27,
		Target = 173,
		TargetNew = 28,
		Ticket_Log = 29,
		Via175 = 30,
		_50_EFrete_2_0 = 31,
		extrattapef = 32,
		ANTT_EFRETE2 = 33,
		eFrete1 = 34
	}
}
