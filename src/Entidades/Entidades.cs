/*
 * Provides PostgreSQL data access through Npgsql and the ConexaoPG wrapper for two kinds of
 * records. plCusto_GridLinhas is both a row type and its repository: it writes, deletes and reads
 * rows of plcusto_linhas, and it queries the acompanha table for distinct line entries, distinct
 * dates, counts, kilometre figures and the earliest date. plCusto_Passageiros keeps passenger and
 * revenue figures in plcusto_passageiros, keyed by id_plcusto; criarPlanilha inserts the row,
 * atualizar fills it and carregar reads it back. Each method connects, runs one command and
 * disconnects. On an NpgsqlException it shows a MessageBox and returns false, null or the default
 * result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;

namespace Trafego.Entidades
{
	/// <summary>
	/// Acts as a value object filled by the listing methods and as the gateway that runs them. The
	/// filter and ordering strings passed to the query methods are appended directly after the
	/// table name with no separator, so they must be empty or start with a space. For example,
	/// listarGravados(" where id_plcusto = 12", " order by linha") ends its query with "FROM
	/// public.plcusto_linhas where id_plcusto = 12 order by linha".
	/// </summary>
	class plCusto_GridLinhas
	{
		/// <summary>
		/// Every instance creates its own connection wrapper, including each row object created
		/// inside the listing loops, even though only the instance that runs the query uses it.
		/// </summary>
		private ConexaoPG conexao = new ConexaoPG();

		public int id { get; set; }
		public int idPlCusto { get; set; }
		public int idEmpresa { get; set; }
		public int idNomeLinha { get; set; }
		public int idLinha { get; set; }
		public string linha { get; set; }
		public string complemento { get; set; }
		/// <summary>
		/// The fields ending in 2, 7 and 8 form three parallel groups. gravar and listarGravados
		/// map each one to the plcusto_linhas column with the same suffix.
		/// </summary>
		public double kmsLinha { get; set; }
		public int diasOperacao2 { get; set; }
		public int diasOperacao7 { get; set; }
		public int diasOperacao8 { get; set; }
		public int viagensDia2 { get; set; }
		public int viagensDia7 { get; set; }
		public int viagensDia8 { get; set; }
		public double kmsProgramados2 { get; set; }
		public double kmsProgramados7 { get; set; }
		public double kmsProgramados8 { get; set; }
		public double kmsOciosos2 { get; set; }
		public double kmsOciosos7 { get; set; }
		public double kmsOciosos8 { get; set; }
		public double kmsProgramadosMensal2 { get; set; }
		public double kmsProgramadosMensal7 { get; set; }
		public double kmsProgramadosMensal8 { get; set; }
		/// <summary>
		/// data and dia are filled only by diasTipos. gravar does not write them and listarGravados
		/// does not read them.
		/// </summary>
		public DateTime data { get; set; }
		public int dia { get; set; }

		/// <summary>
		/// Writes the values of the objeto argument, not of this instance, as one new
		/// plcusto_linhas row. id, data and dia are not part of the column list. Returns true once
		/// ExecuteNonQuery completes and false after showing the database error.
		/// </summary>
		public bool gravar(plCusto_GridLinhas objeto)
		{
			string sql = "insert into public.plcusto_linhas ";
			sql += "(";
			sql += "id_plcusto, id_empresa, id_nome_linha, id_linha, linha, complemento, kms_linha, dias_operacao2, dias_operacao7, dias_operacao8";
			sql += ", viagens_dia2, viagens_dia7, viagens_dia8, kms_programados2, kms_programados7, kms_programados8 ";
			sql += ", kms_ociosos2, kms_ociosos7, kms_ociosos8, kms_programados_mensal2, kms_programados_mensal7, kms_programados_mensal8";
			// The placeholder list must match the column list above in count and order, because
			// the values are matched by position in the INSERT.
			sql += ") values (";
			sql += "@id_plcusto, @id_empresa, @id_nome_linha, @id_linha, @linha, @complemento, @kms_linha, @dias_operacao2, @dias_operacao7, @dias_operacao8";
			sql += ", @viagens_dia2, @viagens_dia7, @viagens_dia8, @kms_programados2, @kms_programados7, @kms_programados8 ";
			sql += ", @kms_ociosos2, @kms_ociosos7, @kms_ociosos8, @kms_programados_mensal2, @kms_programados_mensal7, @kms_programados_mensal8";
			sql += ")";

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd = new NpgsqlCommand();
				cmd.Parameters.AddWithValue("@id_plcusto", objeto.idPlCusto);
				cmd.Parameters.AddWithValue("@id_empresa", objeto.idEmpresa);
				cmd.Parameters.AddWithValue("@id_nome_linha", objeto.idNomeLinha);
				cmd.Parameters.AddWithValue("@id_linha", objeto.idLinha);
				cmd.Parameters.AddWithValue("@linha", objeto.linha);
				cmd.Parameters.AddWithValue("@complemento", objeto.complemento);
				cmd.Parameters.AddWithValue("@kms_linha", objeto.kmsLinha);
				cmd.Parameters.AddWithValue("@dias_operacao2", objeto.diasOperacao2);
				cmd.Parameters.AddWithValue("@dias_operacao7", objeto.diasOperacao7);
				cmd.Parameters.AddWithValue("@dias_operacao8", objeto.diasOperacao8);
				cmd.Parameters.AddWithValue("@viagens_dia2", objeto.viagensDia2);
				cmd.Parameters.AddWithValue("@viagens_dia7", objeto.viagensDia7);
				cmd.Parameters.AddWithValue("@viagens_dia8", objeto.viagensDia8);
				cmd.Parameters.AddWithValue("@kms_programados2", objeto.kmsProgramados2);
				cmd.Parameters.AddWithValue("@kms_programados7", objeto.kmsProgramados7);
				cmd.Parameters.AddWithValue("@kms_programados8", objeto.kmsProgramados8);
				cmd.Parameters.AddWithValue("@kms_ociosos2", objeto.kmsOciosos2);
				cmd.Parameters.AddWithValue("@kms_ociosos7", objeto.kmsOciosos7);
				cmd.Parameters.AddWithValue("@kms_ociosos8", objeto.kmsOciosos8);
				cmd.Parameters.AddWithValue("@kms_programados_mensal2", objeto.kmsProgramadosMensal2);
				cmd.Parameters.AddWithValue("@kms_programados_mensal7", objeto.kmsProgramadosMensal7);
				cmd.Parameters.AddWithValue("@kms_programados_mensal8", objeto.kmsProgramadosMensal8);

				cmd.Connection = conexao.c;
				cmd.CommandText = sql;

				// Only NpgsqlException reaches the catch below. Any other exception type leaves
				// the method before Desconectar runs.
				cmd.ExecuteNonQuery();
				conexao.Desconectar();

				return true;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show(e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return false;
			}
		}

		/// <summary>
		/// Deletes every plcusto_linhas row that belongs to the given spreadsheet id. It returns
		/// true even when no row matched, so callers cannot use the result to tell whether anything
		/// was removed.
		/// </summary>
		public bool excluir(int idPlanilhaCusto)
		{
			string sql = "delete from public.plcusto_linhas";
			// The integer is concatenated straight into the text. For example, id 12 gives "delete
			// from public.plcusto_linhas where id_plcusto = 12".
			sql += " where id_plcusto = " + idPlanilhaCusto;
			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd = new NpgsqlCommand();

				cmd.Connection = conexao.c;
				cmd.CommandText = sql;

				cmd.ExecuteNonQuery();
				conexao.Desconectar();

				return true;
			}
			catch (NpgsqlException e)
			{
				// The error message includes the full SQL text, so the id that failed is visible
				// to the user.
				MessageBox.Show("String: "+sql+" - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return false;
			}
		}

		/// <summary>
		/// Reads saved rows back into new objects, one per row. It returns an empty list when
		/// nothing matches and null only after a database error, so callers must handle both cases.
		/// </summary>
		public List<plCusto_GridLinhas> listarGravados(string condicao, string sequencia)
		{
			string sql = @"SELECT id";
			sql += ", id_plcusto, id_empresa, id_nome_linha, id_linha, linha, complemento, kms_linha, dias_operacao2, dias_operacao7, dias_operacao8";
			sql += ", viagens_dia2, viagens_dia7, viagens_dia8, kms_programados2, kms_programados7, kms_programados8 ";
			sql += ", kms_ociosos2, kms_ociosos7, kms_ociosos8, kms_programados_mensal2, kms_programados_mensal7, kms_programados_mensal8";
			sql += " FROM public.plcusto_linhas" + condicao + sequencia;

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					plCusto_GridLinhas planilha1 = new plCusto_GridLinhas();
					try { planilha1.id = Convert.ToInt32(dr1["id"]); } catch { planilha1.id = 0; }
					try { planilha1.idPlCusto = Convert.ToInt32(dr1["id_plcusto"]); } catch { planilha1.idPlCusto = 0; }
					try { planilha1.idEmpresa = Convert.ToInt32(dr1["id_empresa"]); } catch { planilha1.idEmpresa = 0; }
					try { planilha1.idNomeLinha = Convert.ToInt32(dr1["id_nome_linha"]); } catch { planilha1.idNomeLinha = 0; }
					try { planilha1.idLinha = Convert.ToInt32(dr1["id_linha"]); } catch { planilha1.idLinha = 0; }
					// DBNull.ToString() returns an empty string, so a NULL text column becomes ""
					// rather than null.
					planilha1.linha = dr1["linha"].ToString();
					planilha1.complemento = dr1["complemento"].ToString();
					try { planilha1.kmsLinha = Convert.ToDouble(dr1["kms_linha"]); } catch { planilha1.kmsLinha = 0; }
					try { planilha1.diasOperacao2 = Convert.ToInt32(dr1["dias_operacao2"]); } catch { planilha1.diasOperacao2 = 0; }
					try { planilha1.diasOperacao7 = Convert.ToInt32(dr1["dias_operacao7"]); } catch { planilha1.diasOperacao7 = 0; }
					try { planilha1.diasOperacao8 = Convert.ToInt32(dr1["dias_operacao8"]); } catch { planilha1.diasOperacao8 = 0; }
					try { planilha1.viagensDia2 = Convert.ToInt32(dr1["viagens_dia2"]); } catch { planilha1.viagensDia2 = 0; }
					try { planilha1.viagensDia7 = Convert.ToInt32(dr1["viagens_dia7"]); } catch { planilha1.viagensDia7 = 0; }
					try { planilha1.viagensDia8 = Convert.ToInt32(dr1["viagens_dia8"]); } catch { planilha1.viagensDia8 = 0; }
					try { planilha1.kmsProgramados2 = Convert.ToDouble(dr1["kms_programados2"]); } catch { planilha1.kmsProgramados2 = 0; }
					try { planilha1.kmsProgramados7 = Convert.ToDouble(dr1["kms_programados7"]); } catch { planilha1.kmsProgramados7 = 0; }
					try { planilha1.kmsProgramados8 = Convert.ToDouble(dr1["kms_programados8"]); } catch { planilha1.kmsProgramados8 = 0; }
					try { planilha1.kmsOciosos2 = Convert.ToDouble(dr1["kms_ociosos2"]); } catch { planilha1.kmsOciosos2 = 0; }
					try { planilha1.kmsOciosos7 = Convert.ToDouble(dr1["kms_ociosos7"]); } catch { planilha1.kmsOciosos7 = 0; }
					try { planilha1.kmsOciosos8 = Convert.ToDouble(dr1["kms_ociosos8"]); } catch { planilha1.kmsOciosos8 = 0; }
					try { planilha1.kmsProgramadosMensal2 = Convert.ToDouble(dr1["kms_programados_mensal2"]); } catch { planilha1.kmsProgramadosMensal2 = 0; }
					try { planilha1.kmsProgramadosMensal7 = Convert.ToDouble(dr1["kms_programados_mensal7"]); } catch { planilha1.kmsProgramadosMensal7 = 0; }
					try { planilha1.kmsProgramadosMensal8 = Convert.ToDouble(dr1["kms_programados_mensal8"]); } catch { planilha1.kmsProgramadosMensal8 = 0; }

					lista.Add(planilha1);
				}

				conexao.Desconectar();
				return lista;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return null;
			}
		}

		/// <summary>
		/// Builds candidate lines from the distinct combinations of company, itinerary name id,
		/// itinerary, complement and kms in acompanha. The same itinerary appears more than once if
		/// its kms differs between rows. PostgreSQL requires every expression in an ORDER BY under
		/// SELECT DISTINCT to be in the select list, so sequencia may only sort by these five
		/// columns.
		/// </summary>
		public List<plCusto_GridLinhas> listar(string condicao, string sequencia)
		{
			string sql = @"SELECT distinct id_empresa, id_itinerario_nome, itinerario, complemento, kms";
			sql = sql + " FROM public.acompanha" + condicao + sequencia;

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					plCusto_GridLinhas planilha1 = new plCusto_GridLinhas();

					try { planilha1.idEmpresa = Convert.ToInt32(dr1["id_empresa"]); } catch { planilha1.idEmpresa = 0; }
					// The source columns are mapped onto the plcusto_linhas-style fields:
					// id_itinerario_nome goes into idNomeLinha, itinerario into linha and kms into
					// kmsLinha. idLinha, the day, trip and kilometre groups, and id stay 0.
					try { planilha1.idNomeLinha = Convert.ToInt32(dr1["id_itinerario_nome"]); } catch { planilha1.idNomeLinha = 0; }
					planilha1.linha = dr1["itinerario"].ToString();
					planilha1.complemento = dr1["complemento"].ToString();
					try { planilha1.kmsLinha = Convert.ToDouble(dr1["kms"]); } catch { planilha1.kmsLinha = 0; }

					lista.Add(planilha1);
				}

				conexao.Desconectar();
				return lista;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return null;
			}
		}

		/// <summary>
		/// Lists the distinct (data, dia) pairs in acompanha that match condicao, sorted by date.
		/// Only data and dia are filled in each returned object.
		/// </summary>
		public List<plCusto_GridLinhas> diasTipos(string condicao)
		{
			string sql = @"SELECT distinct data, dia";
			sql = sql + " FROM public.acompanha" + condicao;
			// The ordering is appended after condicao, so condicao must contain only filter text
			// and no ORDER BY of its own.
			sql += " order by data";

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					plCusto_GridLinhas planilha1 = new plCusto_GridLinhas();
					// The date is parsed from its string form with the current culture. If parsing
					// fails, data keeps the default DateTime value, DateTime.MinValue, because the
					// empty catch does not assign anything.
					try { planilha1.data = DateTime.Parse(dr1["data"].ToString()); } catch { }
					try { planilha1.dia = Convert.ToInt32(dr1["dia"]); } catch { planilha1.dia = 0; }

					lista.Add(planilha1);
				}

				conexao.Desconectar();
				return lista;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return null;
			}
		}

		/// <summary>
		/// Counts matching acompanha rows with a non-null id. count always returns exactly one row,
		/// so the loop assigns once. The result is 0 when nothing matches and also after a database
		/// error.
		/// </summary>
		public int nViagens(string condicao)
		{
			int result = 0;
			string sql = @"SELECT count(id) as total FROM public.acompanha" + condicao;

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					// count returns a bigint, which is converted through its string form into an
					// int.
					result = Convert.ToInt32(dr1["total"].ToString());
				}

				conexao.Desconectar();
				return result;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return result;
			}
		}

		/// <summary>
		/// Counts how many different dates the matching acompanha rows cover. For example, six
		/// trips spread over 2 dates give 2, not 6.
		/// </summary>
		public int diasOperacao(string condicao)
		{
			int result = 0;
			string sql = @"SELECT count(distinct data) as total FROM public.acompanha" + condicao;

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					result = Convert.ToInt32(dr1["total"].ToString());
				}

				conexao.Desconectar();
				return result;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return result;
			}
		}

		/// <summary>
		/// Returns the kms value of one matching acompanha row, or 0 when no row matches or a
		/// database error occurs.
		/// </summary>
		public double kmsViagem(string condicao)
		{
			double result = 0;
			// limit 1 is appended after condicao. Unless condicao ends with an ORDER BY,
			// PostgreSQL does not fix which matching row is returned.
			string sql = @"SELECT itinerario, complemento, kms FROM public.acompanha" + condicao + " limit 1";

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					result = Convert.ToDouble(dr1["kms"].ToString());
				}

				conexao.Desconectar();
				return result;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return result;
			}
		}

		/// <summary>
		/// Adds up kms over the matching acompanha rows. SQL sum returns one row even when no rows
		/// match, with a NULL value in that case.
		/// </summary>
		public double kmsTotal(string condicao)
		{
			double result = 0;
			string sql = @"SELECT sum(kms) as kms FROM public.acompanha" + condicao;

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				List<plCusto_GridLinhas> lista = new List<plCusto_GridLinhas>();

				while (dr1.Read())
				{
					result = Negocio.Validacoes.valorDouble(dr1["kms"].ToString());
				}

				conexao.Desconectar();
				return result;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return result;
			}
		}

		/// <summary>
		/// Returns the earliest matching date as text, formatted by DateTime.ToString with the
		/// current culture. It returns an empty string both when min yields NULL because no row
		/// matches and after a database error, so callers cannot tell these two cases apart.
		/// </summary>
		public string dataPrimeira(string condicao)
		{
			string sql = @"SELECT min(data) as data FROM public.acompanha" + condicao;
			string result = "";

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql, conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();

				while (dr1.Read())
				{
					result = dr1["data"].ToString();
				}

				conexao.Desconectar();
				return result;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO: " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return result;
			}
		}
	}

	/// <summary>
	/// Holds the passenger counts, fare and monthly averages of one spreadsheet and persists them
	/// in plcusto_passageiros. id_plcusto is the key that every method filters or writes by.
	/// </summary>
	class plCusto_Passageiros
	{
		private ConexaoPG conexao = new ConexaoPG();

		public int id { get; set; }
		public int id_plcusto { get; set; }
		public int passag_comum { get; set; }
		public int passag_vale { get; set; }
		public int passag_estudante { get; set; }
		public int passag_gratuidade { get; set; }
		public int passag_outros { get; set; }
		public int passag_total { get; set; }
		public double tarifa { get; set; }
		public int media_mensal_passageiros { get; set; }
		public double media_mensal_receita { get; set; }

		/// <summary>
		/// Adds a named parameter for each of the eleven properties of obj to the given command and
		/// returns that same command.
		/// </summary>
		private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Passageiros obj)
		{
			cmd.Parameters.AddWithValue("@id", obj.id);
			cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
			cmd.Parameters.AddWithValue("@passag_comum", obj.passag_comum);
			cmd.Parameters.AddWithValue("@passag_vale", obj.passag_vale);
			cmd.Parameters.AddWithValue("@passag_estudante", obj.passag_estudante);
			cmd.Parameters.AddWithValue("@passag_gratuidade", obj.passag_gratuidade);
			cmd.Parameters.AddWithValue("@passag_outros", obj.passag_outros);
			cmd.Parameters.AddWithValue("@passag_total", obj.passag_total);
			cmd.Parameters.AddWithValue("@tarifa", obj.tarifa);
			cmd.Parameters.AddWithValue("@media_mensal_passageiros", obj.media_mensal_passageiros);
			cmd.Parameters.AddWithValue("@media_mensal_receita", obj.media_mensal_receita);
			return cmd;
		}

		/// <summary>
		/// Inserts a row that carries only id_plcusto and supplies no other columns. atualizar can
		/// only change a row that already exists, so this call must come first. Calling it twice
		/// for the same id issues two inserts for that id.
		/// </summary>
		public bool criarPlanilha(int idPlanilha)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append("insert into public.plcusto_passageiros (id_plcusto) values (" + idPlanilha + ")");

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd = new NpgsqlCommand();

				cmd.Connection = conexao.c;
				cmd.CommandText = sql.ToString();
				cmd.ExecuteNonQuery();
				conexao.Desconectar();

				return true;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("ERRO SQL na inclusão: " + e.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return false;
			}
		}

		/// <summary>
		/// Overwrites every plcusto_passageiros row whose id_plcusto equals obj.id_plcusto.
		/// id_plcusto is set to the same value it is filtered by, so the key itself never changes.
		/// If criarPlanilha was never called for that id, zero rows change and the method still
		/// returns true.
		/// </summary>
		public bool atualizar(plCusto_Passageiros obj)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append("update public.plcusto_passageiros set");
			sql.Append(" id_plcusto = @id_plcusto");
			sql.Append(", passag_comum = @passag_comum");
			sql.Append(", passag_vale = @passag_vale");
			sql.Append(", passag_estudante = @passag_estudante");
			sql.Append(", passag_gratuidade = @passag_gratuidade");
			sql.Append(", passag_outros = @passag_outros");
			sql.Append(", passag_total = @passag_total");
			sql.Append(", tarifa = @tarifa");
			sql.Append(", media_mensal_passageiros = @media_mensal_passageiros");
			sql.Append(", media_mensal_receita = @media_mensal_receita");
			sql.Append(" where id_plcusto = @id_plcusto");

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd = new NpgsqlCommand();
				cmd = carregarParametros(cmd, obj);

				cmd.Connection = conexao.c;
				cmd.CommandText = sql.ToString();
				cmd.ExecuteNonQuery();
				conexao.Desconectar();

				return true;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("String: " + sql.ToString() + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return false;
			}
		}

		/// <summary>
		/// Reads the passenger row of one spreadsheet. When no row matches, it returns a new object
		/// with every field 0, not null. It returns null only after a database error.
		/// </summary>
		public plCusto_Passageiros carregar(int idPlanilha)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append("select id, id_plcusto");
			sql.Append(", passag_comum, passag_vale, passag_estudante, passag_gratuidade");
			sql.Append(", passag_outros, passag_total, tarifa, media_mensal_passageiros, media_mensal_receita");
			sql.Append(" from public.plcusto_passageiros where id_plcusto=" + idPlanilha);

			try
			{
				conexao.Conectar();
				NpgsqlCommand cmd1 = new NpgsqlCommand(sql.ToString(), conexao.c);
				NpgsqlDataReader dr1 = cmd1.ExecuteReader();
				plCusto_Passageiros planilha = new plCusto_Passageiros();

				// Each row read overwrites the same object, so if more than one row shares the
				// id_plcusto, the values of the last row read are returned.
				while (dr1.Read())
				{
					// Every value goes through its string form into Negocio.Validacoes.valorInt or
					// valorDouble instead of Convert, so NULL columns arrive as empty strings.
					planilha.id = Negocio.Validacoes.valorInt(dr1["id"].ToString());
					planilha.id_plcusto = Negocio.Validacoes.valorInt(dr1["id_plcusto"].ToString());
					planilha.passag_comum = Negocio.Validacoes.valorInt(dr1["passag_comum"].ToString());
					planilha.passag_vale = Negocio.Validacoes.valorInt(dr1["passag_vale"].ToString());
					planilha.passag_estudante = Negocio.Validacoes.valorInt(dr1["passag_estudante"].ToString());
					planilha.passag_gratuidade = Negocio.Validacoes.valorInt(dr1["passag_gratuidade"].ToString());
					planilha.passag_outros = Negocio.Validacoes.valorInt(dr1["passag_outros"].ToString());
					planilha.passag_total = Negocio.Validacoes.valorInt(dr1["passag_total"].ToString());
					planilha.tarifa = Negocio.Validacoes.valorDouble(dr1["tarifa"].ToString());
					planilha.media_mensal_passageiros = Negocio.Validacoes.valorInt(dr1["media_mensal_passageiros"].ToString());
					planilha.media_mensal_receita = Negocio.Validacoes.valorDouble(dr1["media_mensal_receita"].ToString());
				}

				conexao.Desconectar();
				return planilha;
			}
			catch (NpgsqlException e)
			{
				MessageBox.Show("String: " + sql.ToString() + " - " + e.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
				conexao.Desconectar();
				return null;
			}
		}
	}
}
