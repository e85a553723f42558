-- Trafego: the tables and columns that the SQL in src/ uses, loaded once into an empty database.
-- Types follow how the C# binds and reads each column:
--   * 0/1 flags and counters: integer default 0;
--   * hours ('HH:mm', compared as text and trimmed): varchar;
--   * kilometres of trips and schedules: numeric(12,2), so that SUMs are exact (FrmMovimentoGerar
--     compares the km of the escalas with the km of their trips with == / !=);
--   * money and cost-sheet figures: numeric (readers use Convert.ToDouble or valorDouble(ToString()));
--   * coordinates: double precision (public.haversine takes double precision);
--   * dates bound as DateTime or compared with 'yyyy-MM-dd': date.
-- Ids are serial where the code inserts without an id, and plain integer where it inserts MAX(id)+1.
-- No foreign keys: the code checks what is in use itself.

SET client_encoding = 'UTF8';

-- Some SQL in src/ writes dates as pt-BR text ('dd/MM/yyyy'). Day-first input needs DateStyle DMY;
-- 'yyyy-MM-dd' literals read the same either way. Applies to later sessions of this database.
DO $$
BEGIN
    EXECUTE format('ALTER DATABASE %I SET datestyle = %L', current_database(), 'ISO, DMY');
EXCEPTION WHEN insufficient_privilege THEN
    RAISE NOTICE 'datestyle not set: only the owner of the database can set it';
END
$$;

-- ---------------------------------------------------------------------------------------------
-- Companies, users, staff
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.empresas (
    id serial PRIMARY KEY,
    nome varchar(100) DEFAULT '',
    contato varchar(100) DEFAULT '',
    email varchar(150) DEFAULT '',
    celular varchar(30) DEFAULT '',
    frota_operacional integer DEFAULT 0,
    item_re numeric DEFAULT 0,
    item_b numeric DEFAULT 0
);

CREATE TABLE public.usuarios (
    id serial PRIMARY KEY,
    nome varchar(100) DEFAULT '',
    senha varchar(100) DEFAULT '',
    setor varchar(100) DEFAULT '',
    conexaobd integer DEFAULT 0,
    usuarios integer DEFAULT 0,
    gerente integer DEFAULT 0,
    movimento integer DEFAULT 0,
    fiscal integer DEFAULT 0,
    fiscal_gerente integer DEFAULT 0,
    controlador_central integer DEFAULT 0,
    controlador_vila integer DEFAULT 0,
    empresas integer DEFAULT 0,
    empresas_tipo integer DEFAULT 0,
    ocorrencias integer DEFAULT 0,
    confere_movimento integer DEFAULT 0,
    confere_operacional integer DEFAULT 0,
    confere_financeiro integer DEFAULT 0,
    web_triar1 integer DEFAULT 0,
    web_triar2 integer DEFAULT 0,
    web_triar3 integer DEFAULT 0,
    web_operadora integer DEFAULT 0,
    web_controlador integer DEFAULT 0
);

CREATE TABLE public.funcoes (
    id serial PRIMARY KEY,
    funcao varchar(100) DEFAULT '',
    trafego integer DEFAULT 0,
    salario numeric DEFAULT 0,
    gratificacao numeric DEFAULT 0
);

CREATE TABLE public.funcionarios (
    id serial PRIMARY KEY,
    id_funcao integer DEFAULT 0,
    nome varchar(100) DEFAULT '',
    nome_escala varchar(100) DEFAULT '',
    matricula varchar(30) DEFAULT '',
    admissao date,
    inativo integer DEFAULT 0,
    inativo_data date,
    empresa integer DEFAULT 0,
    log text DEFAULT '',
    trabalho varchar(100) DEFAULT '',
    cpf varchar(20) DEFAULT '',
    email varchar(150) DEFAULT '',
    senha varchar(100) DEFAULT ''
);

CREATE TABLE public.motoristas (
    id serial PRIMARY KEY,
    nome_escala varchar(100) DEFAULT '',
    empresa integer DEFAULT 0
);

CREATE TABLE public.carros (
    id serial PRIMARY KEY,   -- Carro.getId exists, but Carro.incluir inserts without an id
    carro varchar(20) DEFAULT '',
    ano integer DEFAULT 0,
    placa varchar(20) DEFAULT '',
    categoria varchar(50) DEFAULT '',
    empresa integer DEFAULT 0,
    data_inicio date,
    data_final date,
    inativo integer DEFAULT 0,
    chassis_fabricante varchar(100) DEFAULT '',
    chassis_modelo varchar(100) DEFAULT '',
    carroceria_modelo varchar(100) DEFAULT '',
    carroceria_assentos integer DEFAULT 0,
    plataforma_elevada integer DEFAULT 0,
    acessibilidade integer DEFAULT 0,
    transmissao_automatica integer DEFAULT 0,
    chassis_valor numeric DEFAULT 0,
    carroceria_valor numeric DEFAULT 0,
    pneus_valor numeric DEFAULT 0,
    dps integer DEFAULT 0,
    reserva integer DEFAULT 0,
    cor varchar(50) DEFAULT '',
    pessoas_em_pe integer DEFAULT 0,
    idade integer DEFAULT 0,
    -- last GPS position (Carro.atualizarGPS writes them as quoted text)
    gps_latitude varchar(30) DEFAULT '',
    gps_longitude varchar(30) DEFAULT '',
    gps_log text DEFAULT '',
    gps_id_itinerario integer DEFAULT 0,
    gps_id_viagem integer DEFAULT 0,
    gps_data timestamp
);

-- ---------------------------------------------------------------------------------------------
-- Types (timetable sets), day codes, lines and itineraries
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.tipos (
    id integer PRIMARY KEY,   -- Tipos.insert takes the id from getId (MAX+1)
    tipo varchar(100) DEFAULT '',
    ativo integer DEFAULT 0,
    empresa integer DEFAULT 0
);

CREATE TABLE public.dias (
    dia integer PRIMARY KEY,
    dia_extenso varchar(50) DEFAULT ''
);

CREATE TABLE public.itinerarios_locais (
    id serial PRIMARY KEY,
    local varchar(100) DEFAULT ''
);

CREATE TABLE public.itinerarios_nomes (
    id serial PRIMARY KEY,
    nome varchar(100) DEFAULT '',
    exibir integer DEFAULT 0,
    mapa_url text DEFAULT '',
    id_dataprom integer DEFAULT 0,
    horarios_emergencia text DEFAULT '',
    mostrar_avisos integer DEFAULT 0,
    data_inicial date,
    data_final date,
    id_empresa integer DEFAULT 0,
    trajeto_ida text DEFAULT '',
    trajeto_volta text DEFAULT ''
);

CREATE TABLE public.itinerarios (
    id integer PRIMARY KEY,   -- Itinerarios.incluir takes the id from getId (MAX+1)
    id_tipo integer DEFAULT 0,
    id_nome integer DEFAULT 0,
    nome varchar(100) DEFAULT '',
    complemento varchar(100) DEFAULT '',
    grupo varchar(100) DEFAULT '',
    local_saida varchar(100) DEFAULT '',
    local_chegada varchar(100) DEFAULT '',
    kms_ida numeric(12,2) DEFAULT 0,
    kms_volta numeric(12,2) DEFAULT 0,
    kms_total numeric(12,2) DEFAULT 0,
    terminal integer DEFAULT 0,
    excluir integer DEFAULT 0,
    excluir_catraca integer DEFAULT 0,
    planilha_utilizacao integer DEFAULT 0,
    trajeto_ida text DEFAULT '',
    trajeto_volta text DEFAULT '',
    plataforma varchar(50) DEFAULT '',
    ocioso integer DEFAULT 0,
    mapa_link text DEFAULT '',
    ocultar_marcha integer DEFAULT 0
);

CREATE TABLE public.mapas_versoes (
    id serial PRIMARY KEY,   -- MapasVersoes.getProximoId exists, but incluir inserts without an id
    id_itinerario integer DEFAULT 0,
    versao varchar(50) DEFAULT '',
    kms_ida numeric(12,2) DEFAULT 0,
    kms_volta numeric(12,2) DEFAULT 0,
    kms_total numeric(12,2) DEFAULT 0,
    ativo integer DEFAULT 0,
    maps_ida text DEFAULT '',
    maps_volta text DEFAULT '',
    tempo_ida varchar(20) DEFAULT '',
    tempo_volta varchar(20) DEFAULT '',
    tempo_total varchar(20) DEFAULT ''
);

CREATE TABLE public.mapas_coordenadas (
    id serial PRIMARY KEY,
    id_versao integer DEFAULT 0,
    sentido varchar(20) DEFAULT '',
    latitude double precision DEFAULT 0,
    longitude double precision DEFAULT 0,
    rua varchar(255) DEFAULT '',
    numero varchar(20) DEFAULT '',
    bairro varchar(100) DEFAULT ''
);

-- ---------------------------------------------------------------------------------------------
-- Schedules (escalas) and their trips
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.escalas (
    id integer PRIMARY KEY,   -- Escalas.incluir takes the id from getId (MAX+1)
    id_tipo integer DEFAULT 0,
    dia integer DEFAULT 0,
    escala varchar(50) DEFAULT '',
    servico integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    -- Read (CarrosMotoristas, EscalasViagens.carregar2, Escalas.listar*) but never written by
    -- any SQL in src/: kept equal to carro.
    carro_escala varchar(20) GENERATED ALWAYS AS (carro) STORED,
    grupo varchar(100) DEFAULT '',
    motorista varchar(100) DEFAULT '',
    hora_inicial varchar(10) DEFAULT '',
    hora_final varchar(10) DEFAULT '',
    kms numeric(12,2) DEFAULT 0,
    adaptado integer DEFAULT 0,
    viagem_especial integer DEFAULT 0,
    observacao text DEFAULT '',
    obs_data_inicial date,
    obs_data_final date,
    informe_inicial text DEFAULT '',
    informe_final text DEFAULT '',
    data_inicio date,
    horas_total varchar(10) DEFAULT '',
    horas_intervalo varchar(10) DEFAULT '',
    horas_trabalho varchar(10) DEFAULT '',
    id_motorista integer DEFAULT 0,
    id_cobrador integer DEFAULT 0,
    -- weekday flags (Monday = dia2 ... Friday = dia6)
    dia2 integer DEFAULT 0,
    dia3 integer DEFAULT 0,
    dia4 integer DEFAULT 0,
    dia5 integer DEFAULT 0,
    dia6 integer DEFAULT 0
);

CREATE TABLE public.escalas_viagens (
    id serial PRIMARY KEY,
    id_escala integer DEFAULT 0,
    id_itinerario integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    motorista varchar(100) DEFAULT '',
    id_motorista integer DEFAULT 0,
    hora_saida varchar(10) DEFAULT '',
    hora_bairro varchar(10) DEFAULT '',
    hora_volta varchar(10) DEFAULT '',
    hora_acerto varchar(10) DEFAULT '',
    desativada integer DEFAULT 0,
    aviso_viagem text DEFAULT '',
    -- Only the unused EscalasViagens.verificarExisteViagem filters on these two (it reads like a
    -- copy of Acompanhamento.verificarDiaViagem); nothing writes them.
    data date,
    id_escalas_viagens integer DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Operating day: movement, trip-by-trip follow-up, history, operating sheet
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.movimento (
    id serial PRIMARY KEY,
    id_tipo integer DEFAULT 0,
    id_escala integer DEFAULT 0,
    escala varchar(50) DEFAULT '',
    data date,
    dia integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    catraca_inicial integer DEFAULT 0,
    catraca_final integer DEFAULT 0,
    catraca_anterior integer DEFAULT 0,
    catraca_diferenca integer DEFAULT 0,
    passageiros integer DEFAULT 0,
    hodometro_inicial integer DEFAULT 0,
    hodometro_final integer DEFAULT 0,
    hodometro_anterior integer DEFAULT 0,
    hodometro_diferenca integer DEFAULT 0,
    kms integer DEFAULT 0,   -- Movimento.kms is an int
    kms_programados numeric(12,2) DEFAULT 0,
    maquina varchar(100) DEFAULT '',
    substituicao integer DEFAULT 0,
    boletim integer DEFAULT 0,
    viagem_especial integer DEFAULT 0,
    hora_inicio varchar(10) DEFAULT '',
    informe_inicial text DEFAULT '',
    informe_final text DEFAULT '',
    observacao text DEFAULT ''
);

CREATE TABLE public.acompanha (
    id serial PRIMARY KEY,
    data date,
    id_tipo integer DEFAULT 0,
    id_empresa integer DEFAULT 0,
    dia integer DEFAULT 0,
    horario_dia varchar(50) DEFAULT '',
    id_escala integer DEFAULT 0,
    escala varchar(50) DEFAULT '',
    servico integer DEFAULT 0,
    hora_escala varchar(10) DEFAULT '',
    id_escalas_viagens integer DEFAULT 0,
    id_itinerario integer DEFAULT 0,
    id_itinerario_nome integer DEFAULT 0,
    itinerario varchar(100) DEFAULT '',
    complemento varchar(100) DEFAULT '',
    trajeto_ida text DEFAULT '',
    trajeto_volta text DEFAULT '',
    local_saida varchar(100) DEFAULT '',
    local_chegada varchar(100) DEFAULT '',
    plataforma varchar(50) DEFAULT '',
    hora_saida varchar(10) DEFAULT '',
    hora_volta varchar(10) DEFAULT '',
    hora_acerto varchar(10) DEFAULT '',
    hora_chegada_terminal varchar(10) DEFAULT '',
    hora_saida_terminal varchar(10) DEFAULT '',
    click_chegada_terminal integer DEFAULT 0,
    click_saida_terminal integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    carro_confere varchar(20) DEFAULT '',
    id_movim integer DEFAULT 0,   -- Acompanhamento.atualizar_carroConfere stores id_itinerario here
    motorista varchar(100) DEFAULT '',
    id_motorista integer DEFAULT 0,
    motorista_log text DEFAULT '',
    maquina_fiscal varchar(100) DEFAULT '',
    observ_fiscal text DEFAULT '',
    observacao text DEFAULT '',
    fiscalcmtc varchar(100) DEFAULT '',   -- selected, never written or read by name
    terminal integer DEFAULT 0,
    kms numeric(12,2) DEFAULT 0,
    kms_original numeric(12,2) DEFAULT 0,
    adaptado integer DEFAULT 0,
    excluir_viagem integer DEFAULT 0,
    excluir_catraca integer DEFAULT 0,
    cancelado integer DEFAULT 0,
    ocioso integer DEFAULT 0,
    ocultar_marcha integer DEFAULT 0,
    planilha_utilizacao integer DEFAULT 0,
    desativada integer DEFAULT 0,
    aviso_viagem text DEFAULT '',
    substituicao integer DEFAULT 0,
    substituicao_id integer DEFAULT 0,
    substituicao_kms numeric(12,2) DEFAULT 0,
    substituicao_motivo varchar(255) DEFAULT '',
    catraca_inicial integer DEFAULT 0,
    catraca_final integer DEFAULT 0,
    hodometro_inicial integer DEFAULT 0,
    hodometro_final integer DEFAULT 0
);

CREATE TABLE public.movimento_gerados (
    id serial PRIMARY KEY,
    id_tipo integer DEFAULT 0,
    data_operacional date,
    valralor_historico text DEFAULT '',
    operadora_historico text DEFAULT ''
);

-- Operating sheet (PlanilhaOperacional); Movimento.listarPlanilha joins it on tipo and data.
CREATE TABLE public.planilha (
    id serial PRIMARY KEY,
    tipo integer DEFAULT 0,
    data date,
    custo_km numeric DEFAULT 0,
    kms integer DEFAULT 0,   -- PlanilhaOperacional.kms_rodados is an int
    kms_especial integer DEFAULT 0,
    kms_programado numeric DEFAULT 0,
    kms_ociosos_total numeric DEFAULT 0,
    kms_ociosos_desconto numeric DEFAULT 0,
    kms_uteis numeric DEFAULT 0,
    kms_pagos numeric DEFAULT 0,
    kms_ociosos_limite numeric DEFAULT 0,
    kms_maximo_pagar numeric DEFAULT 0,
    kms_efetivo_total numeric DEFAULT 0,
    tarifa numeric DEFAULT 0,
    passageiros integer DEFAULT 0,
    cartao integer DEFAULT 0,
    idoso integer DEFAULT 0,
    escolar integer DEFAULT 0,
    isento integer DEFAULT 0,
    roubo numeric DEFAULT 0,
    total integer DEFAULT 0,   -- vales_total
    confere_movimento integer DEFAULT 0,
    confere_operacional integer DEFAULT 0,
    confere_financeiro integer DEFAULT 0,
    confere_movimento_usuario varchar(100) DEFAULT '',
    confere_operacional_usuario varchar(100) DEFAULT '',
    confere_financeiro_usuario varchar(100) DEFAULT ''
);

-- ---------------------------------------------------------------------------------------------
-- Simulated days
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.simulados_dias (
    id serial PRIMARY KEY,
    id_tipo integer DEFAULT 0,
    dia integer DEFAULT 0,
    data date,
    maquina varchar(100) DEFAULT '',
    observacao text DEFAULT ''
);

CREATE TABLE public.simulados (
    id serial PRIMARY KEY,
    id_tipo integer DEFAULT 0,
    id_viagem integer DEFAULT 0,
    dia integer DEFAULT 0,
    data date,
    escala varchar(50) DEFAULT '',
    escala_inicio varchar(10) DEFAULT '',
    linha varchar(100) DEFAULT '',
    complemento varchar(100) DEFAULT '',
    local_saida varchar(100) DEFAULT '',
    motorista varchar(100) DEFAULT '',
    motorista_tipo varchar(100) DEFAULT '',
    motorista_id integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    carro_tipo varchar(50) DEFAULT '',
    hora_saida varchar(10) DEFAULT '',
    hora_chegada varchar(10) DEFAULT '',
    hora_acerto varchar(10) DEFAULT '',
    excluir_viagem integer DEFAULT 0,
    ocioso integer DEFAULT 0,
    kms numeric(12,2) DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Substitutions
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.substituicao_motivo (
    id serial PRIMARY KEY,
    descricao varchar(255) DEFAULT ''
);

CREATE TABLE public.substituicao (
    id serial PRIMARY KEY,
    data date,
    hora varchar(10) DEFAULT '',
    carro_atual varchar(20) DEFAULT '',
    carro_novo varchar(20) DEFAULT '',
    id_motivo integer DEFAULT 0,
    id_empresa integer DEFAULT 0,
    motorista_atual varchar(100) DEFAULT '',
    motorista_novo varchar(100) DEFAULT '',
    observacao text DEFAULT ''
);

-- ---------------------------------------------------------------------------------------------
-- Occurrences
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.ocorrencias (
    id integer PRIMARY KEY,   -- Ocorrencias.incluir takes the id from getId (MAX+1)
    data date,
    hora varchar(10) DEFAULT '',
    empresa integer DEFAULT 0,
    id_fiscal integer DEFAULT 0,
    carro varchar(20) DEFAULT '',
    motorista varchar(100) DEFAULT '',
    titulo varchar(255) DEFAULT '',
    infracao integer DEFAULT 0,
    infracao_numero integer DEFAULT 0,
    logs text DEFAULT '',
    tipo integer DEFAULT 0,
    relato text DEFAULT '',
    notificar_email integer DEFAULT 0
);

CREATE TABLE public.ocorrencias_emails (
    id serial PRIMARY KEY,
    empresa integer DEFAULT 0,
    nome varchar(100) DEFAULT '',
    funcao varchar(100) DEFAULT '',
    email varchar(150) DEFAULT ''
);

CREATE TABLE public.ocorrencias_relatos (
    id serial PRIMARY KEY,
    id_ocorrencia integer DEFAULT 0,
    id_usuario integer DEFAULT 0,
    data date,
    hora varchar(10) DEFAULT '',
    relato text DEFAULT ''
);

CREATE TABLE public.ocorrencias_arquivos (
    id serial PRIMARY KEY,
    id_ocorrencia integer DEFAULT 0,
    nome_arquivo varchar(255) DEFAULT '',
    caminho_arquivo text DEFAULT '',
    funcionario varchar(100) DEFAULT '',
    maquina varchar(100) DEFAULT ''
);

-- ---------------------------------------------------------------------------------------------
-- Bus stops
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.pontos (
    id integer PRIMARY KEY,   -- Pontos.incluir takes the id from getNumero (MAX+1)
    data date,
    endereco varchar(255) DEFAULT '',
    lat double precision DEFAULT 0,
    lon double precision DEFAULT 0,
    id_dataprom integer DEFAULT 0
);

CREATE TABLE public.pontos_tipos (
    id serial PRIMARY KEY,
    nome varchar(100) DEFAULT '',
    descricao varchar(255) DEFAULT ''
);

CREATE TABLE public.pontos_caracteristicas (
    id serial PRIMARY KEY,
    id_ponto integer DEFAULT 0,
    id_tipo integer DEFAULT 0
);

CREATE TABLE public.pontos_bairros (
    id serial PRIMARY KEY,
    bairro varchar(100) DEFAULT ''
);

-- Great-circle distance in km between two points given in degrees (Pontos.listarDistancia).
CREATE FUNCTION public.haversine(lat1 double precision, lon1 double precision,
                                 lat2 double precision, lon2 double precision)
RETURNS double precision
LANGUAGE sql IMMUTABLE
AS $$
    SELECT 2 * 6371 * asin(least(1, sqrt(
               power(sin(radians(lat2 - lat1) / 2), 2)
             + cos(radians(lat1)) * cos(radians(lat2)) * power(sin(radians(lon2 - lon1) / 2), 2))))
$$;

-- ---------------------------------------------------------------------------------------------
-- Site notice, PDFs
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.aviso_site (
    id integer PRIMARY KEY,   -- a single row, id 1 (AvisoSite only updates it)
    aviso text DEFAULT '',
    data_inicial date,
    data_final date,
    aviso_fiscal text DEFAULT '',
    data_inicial_fiscal date,
    data_final_fiscal date
);

CREATE TABLE public.livros (
    id serial PRIMARY KEY,
    titulo varchar(60),
    pdf bytea
);

-- ---------------------------------------------------------------------------------------------
-- Monthly cost sheet (plcusto) and its sections: one row per sheet in each section table, found
-- by id_plcusto. criarPlanilha inserts only id_plcusto, so every figure defaults to 0.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE public.plcusto (
    id serial PRIMARY KEY,
    id_empresa integer DEFAULT 0,
    mes integer DEFAULT 0,
    ano integer DEFAULT 0
);

CREATE TABLE public.plcusto_linhas (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    id_empresa integer DEFAULT 0,
    id_nome_linha integer DEFAULT 0,
    id_linha integer DEFAULT 0,
    linha varchar(100) DEFAULT '',
    complemento varchar(100) DEFAULT '',
    kms_linha numeric DEFAULT 0,
    dias_operacao2 integer DEFAULT 0,
    dias_operacao7 integer DEFAULT 0,
    dias_operacao8 integer DEFAULT 0,
    viagens_dia2 integer DEFAULT 0,
    viagens_dia7 integer DEFAULT 0,
    viagens_dia8 integer DEFAULT 0,
    kms_programados2 numeric DEFAULT 0,
    kms_programados7 numeric DEFAULT 0,
    kms_programados8 numeric DEFAULT 0,
    kms_ociosos2 numeric DEFAULT 0,
    kms_ociosos7 numeric DEFAULT 0,
    kms_ociosos8 numeric DEFAULT 0,
    kms_programados_mensal2 numeric DEFAULT 0,
    kms_programados_mensal7 numeric DEFAULT 0,
    kms_programados_mensal8 numeric DEFAULT 0
);

CREATE TABLE public.plcusto_composicao_frota (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    id_classe_veiculo integer DEFAULT 0,
    classe_veiculo_descricao varchar(100) DEFAULT '',
    idade integer DEFAULT 0,
    sem_ar_manual integer DEFAULT 0,
    sem_ar_automatico integer DEFAULT 0,
    deprec_fator numeric DEFAULT 0,
    deprec_calculo1_manual numeric DEFAULT 0,
    deprec_calculo1_automatico numeric DEFAULT 0,
    deprec_calculo2_manual numeric DEFAULT 0,
    deprec_calculo2_automatico numeric DEFAULT 0
);

CREATE TABLE public.plcusto_passageiros (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    passag_comum integer DEFAULT 0,
    passag_vale integer DEFAULT 0,
    passag_estudante integer DEFAULT 0,
    passag_gratuidade integer DEFAULT 0,
    passag_outros integer DEFAULT 0,
    passag_total integer DEFAULT 0,
    tarifa numeric DEFAULT 0,
    media_mensal_passageiros integer DEFAULT 0,
    media_mensal_receita numeric DEFAULT 0
);

CREATE TABLE public.plcusto_1_1 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    periodo_meses integer DEFAULT 0,
    tipo_dados_informado integer DEFAULT 0,
    kms_media_mensal numeric DEFAULT 0
);

CREATE TABLE public.plcusto_1_2 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    onibus_convenc_capacidade varchar(50) DEFAULT '',
    onibus_convenc_pbtminimo varchar(50) DEFAULT '',
    onibus_convenc_comprimento varchar(50) DEFAULT '',
    onibus_convenc_automatico integer DEFAULT 0,
    onibus_convenc_manual integer DEFAULT 0
);

CREATE TABLE public.plcusto_1_3 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    tpu numeric DEFAULT 0,
    rt numeric DEFAULT 0,
    pt integer DEFAULT 0,
    pe integer DEFAULT 0,
    kp numeric DEFAULT 0,
    ipk numeric DEFAULT 0,
    ipke numeric DEFAULT 0,
    frota_total integer DEFAULT 0,
    frota_operante integer DEFAULT 0,
    frota_reserva integer DEFAULT 0,
    frota_operante_percentual numeric DEFAULT 0,
    frota_reserva_percentual numeric DEFAULT 0,
    percurso_medio_mensal numeric DEFAULT 0,
    periodo_analise integer DEFAULT 0,
    passageiros_dia integer DEFAULT 0,
    passageiros_veiculo integer DEFAULT 0
);

CREATE TABLE public.plcusto_2_1 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    custo_variavel numeric DEFAULT 0,
    cmb numeric DEFAULT 0,
    clb numeric DEFAULT 0,
    car numeric DEFAULT 0,
    crd numeric DEFAULT 0,
    cpa numeric DEFAULT 0,
    cab numeric DEFAULT 0
);

CREATE TABLE public.plcusto_2_1a (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    consumo_convencional_semar_manual numeric DEFAULT 0,
    consumo_convencional_semar_automatico numeric DEFAULT 0,
    mediakms_convencional_semar_manual numeric DEFAULT 0,
    mediakms_convencional_semar_automatico numeric DEFAULT 0,
    consumototal_convencional_semar_manual numeric DEFAULT 0,
    consumototal_convencional_semar_automatico numeric DEFAULT 0,
    consumo_total numeric DEFAULT 0
);

CREATE TABLE public.plcusto_2_1b (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    valor_novo_manual numeric DEFAULT 0,
    valor_novo_automatico numeric DEFAULT 0,
    nominador_vec_manual numeric DEFAULT 0,
    nominador_vec_automatico numeric DEFAULT 0,
    denominador_vec_manual integer DEFAULT 0,
    denominador_vec_automatico integer DEFAULT 0,
    valor_classe_manual numeric DEFAULT 0,
    valor_classe_automatico numeric DEFAULT 0,
    vec numeric DEFAULT 0,
    vec_basico numeric DEFAULT 0,
    convencional_chassi_valor numeric DEFAULT 0,
    convencional_carroceria_valor numeric DEFAULT 0
);

CREATE TABLE public.plcusto_2_1c (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    item311 numeric DEFAULT 0,
    item321 numeric DEFAULT 0,
    item331 numeric DEFAULT 0,
    item332 numeric DEFAULT 0,
    item341 numeric DEFAULT 0,
    item342 numeric DEFAULT 0,
    item351 numeric DEFAULT 0,
    item361 numeric DEFAULT 0,
    item371 numeric DEFAULT 0,
    item372 numeric DEFAULT 0,
    item373 numeric DEFAULT 0,
    item374 numeric DEFAULT 0,
    item375 numeric DEFAULT 0,
    item376 numeric DEFAULT 0,
    item377 numeric DEFAULT 0,
    item378 numeric DEFAULT 0,
    item379 numeric DEFAULT 0,
    item3710 numeric DEFAULT 0,
    item3711 numeric DEFAULT 0,
    item3712 numeric DEFAULT 0,
    item3713 numeric DEFAULT 0,
    item3714 numeric DEFAULT 0,
    item391 numeric DEFAULT 0,
    item392 numeric DEFAULT 0,
    item393 numeric DEFAULT 0,
    item3101 numeric DEFAULT 0,
    item3102 numeric DEFAULT 0,
    item3103 numeric DEFAULT 0,
    item3104 numeric DEFAULT 0,
    item3111 numeric DEFAULT 0,
    item3121 numeric DEFAULT 0,
    item3122 numeric DEFAULT 0,
    item3123 numeric DEFAULT 0,
    item3124 numeric DEFAULT 0
);

CREATE TABLE public.plcusto_2_2 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    custo_fixo numeric DEFAULT 0,
    item221 numeric DEFAULT 0,
    item2211 numeric DEFAULT 0,
    item222 numeric DEFAULT 0,
    item2221 numeric DEFAULT 0,
    item223 numeric DEFAULT 0,
    item2231 numeric DEFAULT 0,
    item2232 numeric DEFAULT 0,
    item225 numeric DEFAULT 0,
    item226 numeric DEFAULT 0,
    item227 numeric DEFAULT 0,
    item228 numeric DEFAULT 0
);

CREATE TABLE public.plcusto_4 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    ct numeric DEFAULT 0,
    item41 numeric DEFAULT 0,
    item42 numeric DEFAULT 0,
    item43 numeric DEFAULT 0,
    item44 numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo1 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    qtdade2 integer DEFAULT 0,
    qtdade7 integer DEFAULT 0,
    qtdade8 integer DEFAULT 0,
    kms_dia2 numeric DEFAULT 0,
    kms_dia7 numeric DEFAULT 0,
    kms_dia8 numeric DEFAULT 0,
    kms_total2 numeric DEFAULT 0,
    kms_total7 numeric DEFAULT 0,
    kms_total8 numeric DEFAULT 0,
    kms_programada_total numeric DEFAULT 0,
    kms_programada_media numeric DEFAULT 0,
    kms_ociosa_mensal numeric DEFAULT 0,
    kms_consolidada numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo234 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    a2_consumo_combustivel_minimo numeric DEFAULT 0,
    a2_consumo_combustivel_maximo numeric DEFAULT 0,
    a3_coeficiente_minimo numeric DEFAULT 0,
    a3_coeficiente_maximo numeric DEFAULT 0,
    a4_consumo_arla_minimo numeric DEFAULT 0,
    a4_consumo_arla_maximo numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo5 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    classe_veiculo varchar(100) DEFAULT '',
    pneu_dimensao varchar(50) DEFAULT '',
    pneu_tipo varchar(50) DEFAULT '',
    pneu_vida_minimo integer DEFAULT 0,
    pneu_vida_maximo integer DEFAULT 0,
    pneu_qtdade integer DEFAULT 0,
    pneu_novo_custo numeric DEFAULT 0,
    pneu_rodagem_util integer DEFAULT 0,
    pneu_rodagem_custo numeric DEFAULT 0,
    recapagem_minimo integer DEFAULT 0,
    recapagem_maximo integer DEFAULT 0,
    recapagem_qtdade numeric DEFAULT 0,
    recapagem_custo numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo67 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    consumo_pecas_02 numeric DEFAULT 0,
    consumo_pecas_34 numeric DEFAULT 0,
    consumo_pecas_56 numeric DEFAULT 0,
    consumo_pecas_78 numeric DEFAULT 0,
    consumo_pecas_910 numeric DEFAULT 0,
    consumo_pecas_10 numeric DEFAULT 0,
    custo_ambiental_minimo numeric DEFAULT 0,
    custo_ambiental_maximo numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo8 (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    deprec_classe_veiculo varchar(100) DEFAULT '',
    deprec_vida_util integer DEFAULT 0,
    deprec_valor_residual numeric DEFAULT 0,
    deprec_fator0_1 numeric DEFAULT 0,
    deprec_fator1_2 numeric DEFAULT 0,
    deprec_fator2_3 numeric DEFAULT 0,
    deprec_fator3_4 numeric DEFAULT 0,
    deprec_fator4_5 numeric DEFAULT 0,
    deprec_fator5_6 numeric DEFAULT 0,
    deprec_fator6_7 numeric DEFAULT 0,
    deprec_fator7_8 numeric DEFAULT 0,
    deprec_fator8_9 numeric DEFAULT 0,
    deprec_fator9_10 numeric DEFAULT 0,
    deprec_fator10_11 numeric DEFAULT 0,
    deprec_valor numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo10_ats (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    media_ats_motorista numeric DEFAULT 0,
    media_ats_trafego numeric DEFAULT 0,
    media_ats_cobrador numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo10a (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    fut numeric DEFAULT 0,
    fuf numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo10b (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    fut numeric DEFAULT 0,
    fuf numeric DEFAULT 0
);

CREATE TABLE public.plcusto_anexo10c (
    id serial PRIMARY KEY,
    id_plcusto integer DEFAULT 0,
    fut numeric DEFAULT 0,
    fuf numeric DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------
-- Rows a fresh install needs
-- ---------------------------------------------------------------------------------------------

-- Day codes of escalas.dia, spelled as FrmMovimentoGerar labels them (no code compares the text).
INSERT INTO public.dias (dia, dia_extenso) VALUES
    (2, 'Segunda à Sexta-Feira'),
    (7, 'Sabados'),
    (8, 'Domingos e Feriados'),
    (9, 'Recessos');

-- The one notice row that AvisoSite.carregarAviso reads and AvisoSite.atualizar updates.
INSERT INTO public.aviso_site (id, aviso, data_inicial, data_final, aviso_fiscal, data_inicial_fiscal, data_final_fiscal)
VALUES (1, '', current_date, current_date, '', current_date, current_date);

-- The first user to log in with (FrmUsuariosAcessar), with every right the menus check: he
-- registers the others on "Cadastro de usuários." and changes this password on "Alterar senha.".
INSERT INTO public.usuarios (nome, senha, setor, conexaobd, usuarios, gerente, movimento, fiscal, fiscal_gerente,
    controlador_central, controlador_vila, ocorrencias, confere_movimento, confere_operacional, confere_financeiro)
VALUES ('ADMINISTRADOR', 'admin', 'TI', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
