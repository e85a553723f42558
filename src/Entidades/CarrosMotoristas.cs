/*
 * Builds report rows from public.escalas, grouped either by carro_escala or by id_motorista.
 * listarCarros first reads the distinct keys that match the caller's clause. When completo is set,
 * it loads each key's trips for one day through EscalasViagens.listarCadastro. It then folds those
 * trips into a trip count, kilometre totals, start and end hours, interval and working times.
 * Validacoes does the time arithmetic, and the result is a list of new CarrosMotoristas instances.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;
using Trafego.Interface;
using Trafego.Negocio;

namespace Trafego.Entidades
{
    class CarrosMotoristas
    {
        ConexaoPG conexao = new ConexaoPG();
        /// <summary>
        /// carro is filled only when tipoRelatorio is 1, and idMotorista and nomeMotorista only
        /// otherwise; the fields from viagens down keep their defaults unless completo is true.
        /// </summary>
        public string carro { get; set; }
        public int idMotorista { get; set; }
        public string nomeMotorista { get; set; }
        public int viagens { get; set; }
        public double kmsTrabalho { get; set; }
        public double kmsOciosos { get; set; }
        public double kmsTotal { get; set; }
        public string tempoTrabalho { get; set; }
        public string tempoIntervalo { get; set; }
        public string tempoTotal { get; set; }
        public string horaInicial { get; set; }
        public string horaFinal { get; set; }

        /// <summary>
        /// condicao is appended as raw SQL text after the table or joins, so it must carry its own
        /// where keyword, and an empty string selects every row. tipoRelatorio 1 groups by
        /// carro_escala and any other value groups by driver. diaViagem is matched against c.dia in
        /// the per-row trip query.
        /// </summary>
        public List<CarrosMotoristas> listarCarros(string condicao, int tipoRelatorio, bool completo, int diaViagem)
        {
            List<CarrosMotoristas> carrosMotoristas = new List<CarrosMotoristas>();
            StringBuilder sql = new StringBuilder();
            if (tipoRelatorio == 1)
            {
                sql.Append("select distinct carro_escala from public.escalas " + condicao);
                sql.Append(" order by carro_escala");
            }
            else
            {
                // Left joins keep escalas rows that have no funcionarios or funcoes match, so nome
                // can come back empty for them.
                sql.Append("select distinct e.id_motorista, f.nome, h.funcao");
                sql.Append(" from public.escalas e");
                sql.Append(" left join public.funcionarios f on e.id_motorista = f.id");
                sql.Append(" left join public.funcoes h on f.id_funcao = h.id");
                sql.Append(" " + condicao);
                sql.Append(" order by f.nome");
            }

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader reader = cmd.ExecuteReader();

                FrmEscalasRelatorios4_Print functionPrint = new FrmEscalasRelatorios4_Print();

                while (reader.Read())
                {
                    functionPrint.Refresh();
                    CarrosMotoristas registro = new CarrosMotoristas();
                    if (tipoRelatorio == 1)
                    {
                        registro.carro = reader["carro_escala"].ToString().Trim();
                    }
                    else
                    {
                        try
                        {
                            // A NULL id_motorista makes Convert.ToInt32 throw on DBNull, so that
                            // row gets id 0, and the trip query below then filters on
                            // c.id_motorista=0.
                            registro.idMotorista = Convert.ToInt32(reader["id_motorista"]);
                        }
                        catch
                        {
                            registro.idMotorista = 0;
                        }
                        registro.nomeMotorista = reader["nome"].ToString().Trim();
                    }

                    if (completo)
                    {
                        string horaInicial = "";
                        string horaFinal = "";
                        string horaVoltaIntervalo = "";
                        string horaSaidaIntervalos = "";
                        bool primeiroRegistro = true;
                        double kmsTotal = 0;
                        double kmsTrabalho = 0;
                        double kmsOciosos = 0;
                        EscalasViagens viagem = new EscalasViagens();
                        List<EscalasViagens> listaViagens = new List<EscalasViagens>();
                        string where = "";
                        // Single quotes in the carro code are doubled so it stays one SQL string
                        // literal, e.g. AB'1 becomes 'AB''1'.
                        if (tipoRelatorio == 1)
                            where = " where c.dia=" + diaViagem + " and trim(c.carro_escala) = '" + registro.carro.Trim().Replace("'", "''") + "'";
                        else
                            where = " where c.dia=" + diaViagem + " and c.id_motorista=" + registro.idMotorista;

                        // Trips come sorted by departure, which is what makes the first trip's
                        // hora_saida the day's start and the last trip's hora_acerto its end.
                        string order = " order by e.hora_saida";
                        listaViagens = viagem.listarCadastro(where, order);
                        int QtdProgramad = listaViagens.Count();
                        foreach (EscalasViagens viag in listaViagens)
                        {
                            functionPrint.Refresh();
                            if (primeiroRegistro)
                            {
                                horaInicial = viag.hora_saida;
                                primeiroRegistro = false;
                            }

                            // When several INTERVALO trips exist, each overwrites the previous
                            // one, so only the last break's times are used.
                            if (viag.witinerario.Trim().Equals("INTERVALO"))
                            {
                                horaSaidaIntervalos = viag.hora_saida;
                                horaVoltaIntervalo = viag.hora_volta;
                            }

                            horaFinal = viag.hora_acerto;

                            kmsTotal += viag.wkms_total;
                            // Example: trips of 10 and 12 km with ocioso 0 and one of 3 km with
                            // ocioso 1 give kmsTotal 25, kmsTrabalho 22 and kmsOciosos 3.
                            if (viag.ocioso == 1)
                            {
                                kmsOciosos += viag.wkms_total;
                            }
                            else
                            {
                                kmsTrabalho += viag.wkms_total;
                            }
                        }
                        // viagens counts every row returned, including INTERVALO and idle trips.
                        registro.viagens = QtdProgramad;

                        registro.kmsTrabalho = kmsTrabalho;
                        registro.kmsOciosos = kmsOciosos;
                        registro.kmsTotal = kmsTotal;
                        // With no trips, or with no INTERVALO trip, the start and end strings or
                        // the interval strings are still empty when they reach Validacoes.
                        registro.tempoTotal = Validacoes.HorasDiferenca(horaInicial, horaFinal);
                        registro.tempoIntervalo = Validacoes.HorasDiferenca(horaSaidaIntervalos, horaVoltaIntervalo);
                        registro.tempoTrabalho = Validacoes.HorasDiminuir(registro.tempoTotal, registro.tempoIntervalo);
                        registro.horaInicial = horaInicial;
                        registro.horaFinal = horaFinal;
                    }

                    carrosMotoristas.Add(registro);
                }


                conexao.Desconectar();
                return carrosMotoristas;
            }
            catch (NpgsqlException ex)
            {
                // The full SQL text is shown with the driver error, and null rather than an empty
                // list tells the caller that the query failed.
                MessageBox.Show("String: " + sql + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }


        void carregarViagens(int id)
        {

        }
    }
}
