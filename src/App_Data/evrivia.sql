-- Esquema de la intranet EVRIVIA para SQLite (en lugar de SQL Server): tablas de ModelDIN y de ModelDBDIN
-- tal como las mapean las entidades, la vista talnoVex y los datos iniciales. start.sh crea evrivia.db con él.
PRAGMA foreign_keys = OFF;

CREATE TABLE "biblioteca" (
    "bibliotecaId" INTEGER PRIMARY KEY,
    "titulo" varchar(100) NOT NULL,
    "descripcion" varchar(300),
    "tipoId" integer NOT NULL REFERENCES "tipoContenidoBiblioteca"("tipoId"),
    "ubicacion" varchar(600) NOT NULL,
    "categoriaId" integer NOT NULL REFERENCES "categoriaBiblioteca"("categoriaId"),
    "imagenPortada" varchar(600) NOT NULL
);

CREATE TABLE "categoriaBiblioteca" (
    "categoriaId" INTEGER PRIMARY KEY,
    "categoria" varchar(200) NOT NULL,
    "classCategoria" varchar(200)
);

CREATE TABLE "tipoContenidoBiblioteca" (
    "tipoId" INTEGER PRIMARY KEY,
    "tipo" varchar(50) NOT NULL
);

CREATE TABLE "categoriaConvenios" (
    "categoriaId" INTEGER PRIMARY KEY,
    "categoria" varchar(100),
    "creadoPor" integer REFERENCES "usuarios"("usuarioId")
);

CREATE TABLE "convenio" (
    "convenioId" INTEGER PRIMARY KEY,
    "categoriaId" integer NOT NULL REFERENCES "categoriaConvenios"("categoriaId"),
    "ubicacionImagen" varchar(200) NOT NULL,
    "descripcion" varchar(100) NOT NULL,
    "fechaVigencia" datetime,
    "creadoPor" integer REFERENCES "usuarios"("usuarioId"),
    "estado" bit
);

CREATE TABLE "usuarios" (
    "usuarioId" INTEGER PRIMARY KEY,
    "codigo_Alterno" nvarchar(30) NOT NULL,
    "nickName" varchar(60) NOT NULL,
    "password" varchar(200) NOT NULL,
    "rolId" integer NOT NULL REFERENCES "roles"("rolId"),
    "estado" bit NOT NULL,
    "imagenPerfil" varchar(300)
);

CREATE TABLE "categoriasBlog" (
    "categoriaId" INTEGER PRIMARY KEY,
    "nombre" varchar(50) NOT NULL,
    "creado_Por" integer REFERENCES "usuarios"("usuarioId")
);

CREATE TABLE "postBlog" (
    "postId" INTEGER PRIMARY KEY,
    "titulo" varchar(255) NOT NULL,
    "contenido" text NOT NULL,
    "imagen" varchar(300),
    "fecha_Creacion" datetime NOT NULL,
    "creado_Por" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "estado" bit NOT NULL,
    "categoriaId" integer NOT NULL REFERENCES "categoriasBlog"("categoriaId")
);

CREATE TABLE "comentariosBlog" (
    "comentarioId" INTEGER PRIMARY KEY,
    "postId" integer NOT NULL REFERENCES "postBlog"("postId"),
    "comentario" varchar(300) NOT NULL,
    "fecha_Creado" datetime NOT NULL,
    "creado_Por" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "estado" bit NOT NULL
);

CREATE TABLE "comentarioResp" (
    "comentarioId" INTEGER PRIMARY KEY,
    "responId" integer NOT NULL REFERENCES "comentariosBlog"("comentarioId"),
    "comentarioResp" varchar(300) NOT NULL,
    "fecha_Creado" datetime NOT NULL,
    "creado_Por" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "estado" bit NOT NULL
);

CREATE TABLE "conversacion" (
    "idConversacion" INTEGER PRIMARY KEY,
    "fechaCreacion" date NOT NULL,
    "creadoPor" integer NOT NULL REFERENCES "usuarios"("usuarioId")
);

CREATE TABLE "grupoChat" (
    "idGrupo" INTEGER PRIMARY KEY,
    "nombreGrupo" varchar(100) NOT NULL,
    "descripcionGrupo" varchar(300),
    "creadoPor" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "fechaCreacion" date NOT NULL,
    "idConversacion" integer NOT NULL REFERENCES "conversacion"("idConversacion")
);

CREATE TABLE "integrantes" (
    "idConversacion" integer NOT NULL REFERENCES "conversacion"("idConversacion"),
    "idIntegrante" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "fechaIntegradoConv" date NOT NULL,
    PRIMARY KEY ("idConversacion", "idIntegrante", "fechaIntegradoConv")
);

CREATE TABLE "Mensajes" (
    "idMensaje" INTEGER PRIMARY KEY,
    "mensaje" varchar(1000) NOT NULL,
    "idUsuarioEmisor" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "idConversacion" integer NOT NULL REFERENCES "conversacion"("idConversacion"),
    "fechaEmision" date NOT NULL
);

CREATE TABLE "eventos" (
    "eventoId" INTEGER PRIMARY KEY,
    "titulo" varchar(50),
    "descripcion" varchar(600) NOT NULL,
    "ruta_Adjunto" varchar(300),
    "nombre_Adjunto" varchar(50),
    "tipo_Adjunto" varchar(50),
    "fecha_Inicio" datetime NOT NULL,
    "fecha_final" datetime NOT NULL,
    "creado_Por" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "modificado_Por" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "fecha_creado" datetime NOT NULL,
    "fecha_mod" datetime NOT NULL
);

CREATE TABLE "periodoVacacional" (
    "periodoId" INTEGER PRIMARY KEY,
    "titulo" varchar(50),
    "iniciaPeriodo" date,
    "finalPeriodo" date,
    "creadoPor" integer REFERENCES "usuarios"("usuarioId")
);

CREATE TABLE "solicitudes" (
    "solicitudId" integer NOT NULL,
    "fechaInicio" datetime NOT NULL,
    "fechaFinal" datetime NOT NULL,
    "diasSolicitados" int NOT NULL,
    "diasRestantes" int NOT NULL,
    "periodoid" integer NOT NULL REFERENCES "periodoVacacional"("periodoId"),
    "solicitadoPor" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "estado" int NOT NULL,
    "motivo" varchar(50),
    "JefeAutorizador" integer,
    PRIMARY KEY ("solicitudId", "fechaInicio", "fechaFinal", "diasSolicitados", "diasRestantes", "periodoid", "solicitadoPor", "estado")
);

CREATE TABLE "vacaciones" (
    "colaboradorId" integer NOT NULL,
    "periodoid" integer NOT NULL REFERENCES "periodoVacacional"("periodoId"),
    "diasDisponibles" int NOT NULL,
    "diasRestantes" int NOT NULL,
    PRIMARY KEY ("colaboradorId", "periodoid", "diasDisponibles", "diasRestantes")
);

CREATE TABLE "publicaciones" (
    "publicacionId" INTEGER PRIMARY KEY,
    "titulo" varchar(100) NOT NULL,
    "descripcionPuesto" text NOT NULL,
    "expeProfesional" varchar(150),
    "gradoEstudios" varchar(100),
    "dispViajar" bit NOT NULL,
    "conRequeridos" varchar(300),
    "conDeseables" varchar(300),
    "especialidad" varchar(100),
    "habilidadesRequeridas" varchar(200),
    "creadoPor" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    "estado" bit NOT NULL,
    "fechaPublicacion" datetime NOT NULL
);

CREATE TABLE "roles" (
    "rolId" INTEGER PRIMARY KEY,
    "rol" varchar(20),
    "estado" bit
);

CREATE TABLE "categoriaRevista" (
    "categoriaId" INTEGER PRIMARY KEY,
    "categoria" varchar(50) NOT NULL
);

CREATE TABLE "revista" (
    "revistaId" INTEGER PRIMARY KEY,
    "nombreRevista" varchar(200) NOT NULL,
    "descripcionRevista" varchar(500),
    "ubicacionPortadaRevista" varchar(300) NOT NULL,
    "ubicacionRevista" varchar(300) NOT NULL,
    "fechaPublicacion" date NOT NULL,
    "categoriaId" integer REFERENCES "categoriaRevista"("categoriaId")
);

CREATE TABLE "directorio" (
    "dirId" INTEGER PRIMARY KEY,
    "tipo" varchar(100) NOT NULL,
    "cve_Sucursal" varchar(50) NOT NULL,
    "sucursal" varchar(100) NOT NULL,
    "direccion" varchar(300),
    "email_Sucursal" varchar(50),
    "horario_apertura" time NOT NULL,
    "horario_cierrre" time NOT NULL,
    "cve_gerente" varchar(50) NOT NULL,
    "gerente_zona" varchar(200) NOT NULL,
    "cel_gerente" varchar(15),
    "email_gerente" varchar(50),
    "cve_encargado1" varchar(50),
    "encargado1" varchar(200),
    "email_encargado1" varchar(50),
    "cel_encargado1" varchar(15),
    "cve_encargado2" varchar(50),
    "encargado2" varchar(200),
    "email_encargado2" varchar(50),
    "cel_encargado2" varchar(15),
    "cve_encargado3" varchar(2000),
    "encargado3" varchar(200),
    "email_encargado3" varchar(50),
    "cel_encargado3" varchar(15),
    "cve_encargado4" varchar(2000),
    "encargado4" varchar(200),
    "email_encargado4" varchar(50),
    "cel_encargado4" varchar(15),
    "cve_encargado5" varchar(2000),
    "encargado5" varchar(200),
    "email_encargado5" varchar(50),
    "cel_encargado5" varchar(15),
    "telefono_suc" varchar(15),
    "ext_suc" varchar(6),
    "ubicacion" varchar(900)
);

CREATE TABLE "organigrama" (
    "idOrganigrama" INTEGER PRIMARY KEY,
    "idPadreOrganigrama" integer REFERENCES "organigrama"("idOrganigrama"),
    "Puesto" nvarchar(100),
    "departamento" nvarchar(200)
);

CREATE TABLE "sitios" (
    "sitioId" INTEGER PRIMARY KEY,
    "nombreSitio" varchar(80),
    "nombreContacto" varchar(80),
    "telefonoContacto" varchar(15),
    "direccionContacto" varchar(100),
    "imagenLogoSitio" varchar(300)
);

CREATE TABLE "Slide" (
    "slideId" INTEGER PRIMARY KEY,
    "imagen" varchar(300) NOT NULL,
    "descripcion" varchar(300)
);

CREATE TABLE "sysdiagrams" (
    "diagram_id" INTEGER PRIMARY KEY,
    "name" nvarchar(128) NOT NULL,
    "principal_id" int NOT NULL,
    "version" int,
    "definition" blob
);

CREATE TABLE "RecepcionMensajes" (
    "idMensaje" integer NOT NULL REFERENCES "Mensajes"("idMensaje"),
    "idUsuarioReceptor" integer NOT NULL REFERENCES "usuarios"("usuarioId"),
    PRIMARY KEY ("idMensaje", "idUsuarioReceptor")
);

CREATE TABLE "Departamento_Empleado" (
    "De_Cve_Departamento_Empleado" nvarchar(4) NOT NULL,
    "De_Descripcion" nvarchar(50) NOT NULL DEFAULT '',
    "De_Centro_Costo" nvarchar(6) NOT NULL DEFAULT '',
    "De_Cuenta_Contable" nvarchar(30) NOT NULL DEFAULT '',
    "De_Cuenta_Contable_2" nvarchar(30) NOT NULL DEFAULT '',
    "De_UserDef_1" nvarchar(50) NOT NULL DEFAULT '',
    "De_UserDef_2" nvarchar(50) NOT NULL DEFAULT '',
    "De_UserDef_3" decimal(18,9) NOT NULL DEFAULT 0,
    "De_UserDef_4" decimal(18,9) NOT NULL DEFAULT 0,
    "De_UserDef_5" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "De_UserDef_6" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Alta" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Alta" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Ult_Modif" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Ult_Modif" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Baja" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Baja" datetime,
    "Es_Cve_Estado" nvarchar(4) NOT NULL DEFAULT '',
    PRIMARY KEY ("De_Cve_Departamento_Empleado")
);

CREATE TABLE "Empleado" (
    "Em_Cve_Empleado" nvarchar(10) NOT NULL,
    "Em_Codigo_Alterno" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Password" nvarchar(15) NOT NULL DEFAULT '',
    "Em_Persona" nvarchar(10) NOT NULL DEFAULT '',
    "Em_Nombre" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Apellido_Paterno" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Apellido_Materno" nvarchar(30) NOT NULL DEFAULT '',
    "Gre_Cve_Grupo_Empleado" nvarchar(4) NOT NULL DEFAULT '' REFERENCES "Grupo_Empleado"("Gre_Cve_Grupo_Empleado"),
    "De_Cve_Departamento_Empleado" nvarchar(4) NOT NULL DEFAULT '' REFERENCES "Departamento_Empleado"("De_Cve_Departamento_Empleado"),
    "Pe_Cve_Puesto_Empleado" nvarchar(4) NOT NULL DEFAULT '' REFERENCES "Puesto_Empleado"("Pe_Cve_Puesto_Empleado"),
    "Sc_Cve_Sucursal" nvarchar(4) NOT NULL DEFAULT '' REFERENCES "Sucursal"("Sc_Cve_Sucursal"),
    "Em_Reporta" nvarchar(10) NOT NULL DEFAULT '',
    "Em_Fecha_Nacimiento" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Em_Sexo" char(2) NOT NULL DEFAULT '',
    "Em_Estado_Civil" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Tipo_Sangre" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Escolaridad" nvarchar(100) NOT NULL DEFAULT '',
    "Em_Cedula_Profesional" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Lugar_Nacimiento" nvarchar(250) NOT NULL DEFAULT '',
    "Em_Nacionalidad" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Num_Dependientes" decimal(18,0) NOT NULL DEFAULT 0,
    "Em_Transporte" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Fuentes_Empleo" decimal(18,0) NOT NULL DEFAULT 0,
    "Em_Cambio_Residencia" char(2) NOT NULL DEFAULT '',
    "Em_Disposicion_Viajar" char(2) NOT NULL DEFAULT '',
    "Em_Num_IMSS" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Checa_Tarjeta" char(2) NOT NULL DEFAULT '',
    "Em_Sindicalizado" char(2) NOT NULL DEFAULT '',
    "Em_Licencia" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Grupo_IMSS" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Regimen" nvarchar(4) NOT NULL DEFAULT '',
    "Em_Cruzamiento_1" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Cruzamiento_2" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Tipo_Jornada" char(2) NOT NULL DEFAULT '',
    "Em_Numero_Interior" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Numero_Exterior" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Ingreso_IMSS" datetime,
    "Ntc_Cve_Nomina_Tipo_Contrato" nvarchar(4) NOT NULL DEFAULT '',
    "Em_Credito_FONACOT" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Credito_INFONAVIT" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Declaracion_Anual" char(2) NOT NULL DEFAULT '',
    "Em_Tiene_Casa" char(2) NOT NULL DEFAULT '',
    "Em_Unidad_Medica_Familiar" decimal(18,0) NOT NULL DEFAULT 0,
    "Em_R_F_C" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Cedula_Fiscal" nvarchar(30) NOT NULL DEFAULT '',
    "Em_CURP" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Sueldo_Integrado" decimal(18,9) NOT NULL DEFAULT 0,
    "Em_Sueldo_Nominal" decimal(18,9) NOT NULL DEFAULT 0,
    "Em_Sueldo_Mensual" decimal(18,9) NOT NULL DEFAULT 0,
    "Em_Fecha_Ingreso" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Em_Contrato_Tipo" char(2) NOT NULL DEFAULT '',
    "Em_Contrato_Valor" decimal(18,9) NOT NULL DEFAULT 0,
    "Em_Contrato_Inicia" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Em_Contrato_Vence" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Em_Fecha_Baja" datetime,
    "Em_Causa_Baja" nvarchar(4) NOT NULL DEFAULT '',
    "Em_Direccion_1" nvarchar(150) NOT NULL DEFAULT '',
    "Em_Direccion_2" nvarchar(150) NOT NULL DEFAULT '',
    "Em_Direccion_3" nvarchar(150) NOT NULL DEFAULT '',
    "Em_Telefono_1" nvarchar(20) NOT NULL DEFAULT '',
    "Em_Telefono_2" nvarchar(20) NOT NULL DEFAULT '',
    "Em_Telefono_3" nvarchar(20) NOT NULL DEFAULT '',
    "Em_Extension_Telefono" nvarchar(10) NOT NULL DEFAULT '',
    "Em_Ciudad" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Estado" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Email" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Email_2" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Operador" nvarchar(15) NOT NULL DEFAULT '',
    "Em_Telefono_Contacto_1" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Direccion_Contacto_1" nvarchar(150) NOT NULL DEFAULT '',
    "Em_Telefono_Contacto_2" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Direccion_Contacto_2" nvarchar(150) NOT NULL DEFAULT '',
    "Em_Pais" nvarchar(20) NOT NULL DEFAULT '',
    "Em_Sitio_Web" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Contacto_1" nvarchar(50) NOT NULL DEFAULT '',
    "Em_email_Contacto_1" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Contacto_2" nvarchar(50) NOT NULL DEFAULT '',
    "Em_email_Contacto_2" nvarchar(50) NOT NULL DEFAULT '',
    "Em_Cuenta_Contable" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Cuenta_Contable_2" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Cuenta_Contable_3" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Centro_Costo" nvarchar(6) NOT NULL DEFAULT '',
    "Em_Deudor" nvarchar(10) NOT NULL DEFAULT '',
    "Em_Proyecto" nvarchar(10) NOT NULL DEFAULT '',
    "Em_UEN" nvarchar(6) NOT NULL DEFAULT '',
    "Em_Barras" nvarchar(30) NOT NULL DEFAULT '',
    "Em_Identificacion_Oficial" nvarchar(100) NOT NULL DEFAULT '',
    "Em_Incluir_PTU" char(2) NOT NULL DEFAULT '',
    "Em_Entidad_Federativa" nvarchar(6) NOT NULL DEFAULT '',
    "Em_UserDef_1" nvarchar(50) NOT NULL DEFAULT '',
    "Em_UserDef_2" nvarchar(50) NOT NULL DEFAULT '',
    "Em_UserDef_3" decimal(18,4) NOT NULL DEFAULT 0,
    "Em_UserDef_4" decimal(18,4) NOT NULL DEFAULT 0,
    "Em_UserDef_5" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Em_UserDef_6" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Alta" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Alta" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Ult_Modif" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Ult_Modif" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Baja" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Baja" datetime,
    "Es_Cve_Estado" nvarchar(4) NOT NULL DEFAULT '',
    PRIMARY KEY ("Em_Cve_Empleado")
);

CREATE TABLE "Grupo_Empleado" (
    "Gre_Cve_Grupo_Empleado" nvarchar(4) NOT NULL,
    "Gre_Descripcion" nvarchar(50) NOT NULL DEFAULT '',
    "Gre_Centro_costo" nvarchar(6) NOT NULL DEFAULT '',
    "Gre_Cuenta_Contable" nvarchar(30) NOT NULL DEFAULT '',
    "Gre_UserDef_1" nvarchar(50) NOT NULL DEFAULT '',
    "Gre_UserDef_2" nvarchar(50) NOT NULL DEFAULT '',
    "Gre_UserDef_3" decimal(18,9) NOT NULL DEFAULT 0,
    "Gre_UserDef_4" decimal(18,9) NOT NULL DEFAULT 0,
    "Gre_UserDef_5" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Gre_UserDef_6" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Alta" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Alta" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Ult_Modif" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Ult_Modif" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Baja" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Baja" datetime,
    "Es_Cve_Estado" nvarchar(4) NOT NULL DEFAULT '',
    PRIMARY KEY ("Gre_Cve_Grupo_Empleado")
);

CREATE TABLE "Puesto_Empleado" (
    "Pe_Cve_Puesto_Empleado" nvarchar(4) NOT NULL,
    "Np_Cve_Nivel_Puesto" nvarchar(4) NOT NULL DEFAULT '',
    "Pp_Cve_Perfil_Puesto" nvarchar(4) NOT NULL DEFAULT '',
    "Pe_Descripcion" nvarchar(50) NOT NULL DEFAULT '',
    "Pe_Sueldo_Minimo" decimal(18,9) NOT NULL DEFAULT 0,
    "Pe_Sueldo_Maximo" decimal(18,9) NOT NULL DEFAULT 0,
    "Pe_Centro_Costo" nvarchar(6) NOT NULL DEFAULT '',
    "Pe_Cuenta_Contable" nvarchar(30) NOT NULL DEFAULT '',
    "Pe_Cuenta_Contable_2" nvarchar(30) NOT NULL DEFAULT '',
    "Pe_Categoria" char(2) NOT NULL DEFAULT '',
    "Pe_UserDef_1" nvarchar(50) NOT NULL DEFAULT '',
    "Pe_UserDef_2" nvarchar(50) NOT NULL DEFAULT '',
    "Pe_UserDef_3" decimal(18,9) NOT NULL DEFAULT 0,
    "Pe_UserDef_4" decimal(18,9) NOT NULL DEFAULT 0,
    "Pe_UserDef_5" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Pe_UserDef_6" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Alta" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Alta" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Ult_Modif" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Ult_Modif" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Baja" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Baja" datetime,
    "Es_Cve_Estado" nvarchar(4) NOT NULL DEFAULT '',
    "Pe_Riesgo_Puesto" decimal(18,0) NOT NULL DEFAULT 0,
    PRIMARY KEY ("Pe_Cve_Puesto_Empleado")
);

CREATE TABLE "Sucursal" (
    "Sc_Cve_Sucursal" nvarchar(4) NOT NULL,
    "Zn_Cve_Zona" nvarchar(4) NOT NULL DEFAULT '',
    "Em_Cve_Empresa" nvarchar(4) NOT NULL DEFAULT '',
    "Gs_Cve_Grupo_Sucursal" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Centro_Costo" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Centro_Distribucion" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Cuenta_Contable" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Grupo_Impuesto" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Condicion_Venta" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Descripcion" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Direccion_1" nvarchar(150) NOT NULL DEFAULT '',
    "Sc_Direccion_2" nvarchar(150) NOT NULL DEFAULT '',
    "Sc_Direccion_3" nvarchar(150) NOT NULL DEFAULT '',
    "Sc_Ciudad" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Municipio" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Estado" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Pais" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Telefono_1" nvarchar(20) NOT NULL DEFAULT '',
    "Sc_Telefono_2" nvarchar(20) NOT NULL DEFAULT '',
    "Sc_Telefono_3" nvarchar(20) NOT NULL DEFAULT '',
    "Sc_Gerente" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Comentario" ntext NOT NULL DEFAULT '',
    "Sc_Prefijo_General" nvarchar(2) NOT NULL DEFAULT '',
    "Sc_Factura_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Nota_Credito_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Comprobante_Pago_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Factura_Serie_Web" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Formato_Factura" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Formato_Nota_Credito" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Formato_Comprobante_Pago" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Formato_Factura_Web" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Sucursal_Remota" char(2) NOT NULL DEFAULT '',
    "Sc_Url_Servidor_Remoto" nvarchar(100) NOT NULL DEFAULT '',
    "Sc_Servidor_Id" nvarchar(20) NOT NULL DEFAULT '',
    "Sc_Servidor" nvarchar(100) NOT NULL DEFAULT '',
    "Sc_Usuario" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Password" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Empresa" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Calle" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Numero_Exterior" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Numero_Interior" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Colonia" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Referencia" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Municipio_Fiscal" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Codigo_Postal" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Razon_Social" nvarchar(255) NOT NULL DEFAULT '',
    "Sc_Ciudad_Fiscal" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Estado_Fiscal" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Pais_Fiscal" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_R_F_C" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Plantilla_Mail_CFD" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Bcc_Mail_CFD" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Call_Center_Webservice" char(2) NOT NULL DEFAULT '',
    "Sc_Plantilla_XML" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Plantilla_XML2" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Latitud" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Longitud" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_Recibo_Nomina_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Formato_Recibo_Nomina" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Retencion_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Formato_Retencion" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_Analizar" char(2) NOT NULL DEFAULT '',
    "Sc_Cve_Ciudad" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Municipio" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Estado" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Pais" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Cve_Colonia_Expedicion" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Cve_Codigo_Postal_Expedicion" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Cve_Colonia" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Cve_Ciudad_Fiscal" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Municipio_Fiscal" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Estado_Fiscal" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Cve_Pais_Fiscal" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Cve_Codigo_Postal" nvarchar(30) NOT NULL DEFAULT '',
    "Sc_UserDef_1" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_UserDef_2" nvarchar(50) NOT NULL DEFAULT '',
    "Sc_UserDef_3" decimal(18,9) NOT NULL DEFAULT 0,
    "Sc_UserDef_4" decimal(18,9) NOT NULL DEFAULT 0,
    "Sc_UserDef_5" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Sc_UserDef_6" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Alta" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Alta" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Ult_Modif" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Ult_Modif" datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
    "Oper_Baja" nvarchar(15) NOT NULL DEFAULT '',
    "Fecha_Baja" datetime,
    "Es_Cve_Estado" nvarchar(4) NOT NULL DEFAULT '',
    "Sc_Plantilla_Mail_CFD_Cancelado" nvarchar(6) NOT NULL DEFAULT '',
    "Sc_Traslado_Serie" nvarchar(10) NOT NULL DEFAULT '',
    "Sc_Formato_Traslado" nvarchar(30) NOT NULL DEFAULT '',
    PRIMARY KEY ("Sc_Cve_Sucursal")
);

-- Equipo: empleados de RH con su departamento, puesto, grupo, sucursal, usuario y rol.
CREATE VIEW "talnoVex" AS
SELECT e."Em_Cve_Empleado", e."Em_Codigo_Alterno", e."Em_Password", e."Em_Nombre", e."Em_Apellido_Paterno",
    e."Em_Apellido_Materno", e."De_Cve_Departamento_Empleado", e."Pe_Cve_Puesto_Empleado", e."Sc_Cve_Sucursal",
    e."Em_Fecha_Nacimiento", e."Em_Sexo", e."Em_R_F_C", e."Em_CURP", e."Em_Fecha_Ingreso", e."Em_Telefono_3",
    e."Em_Extension_Telefono", e."Em_Ciudad", e."Em_Estado", e."Em_Email", e."Em_Email_2", e."Em_Telefono_Contacto_1",
    e."Em_Direccion_Contacto_1", e."Em_Telefono_Contacto_2", e."Em_Direccion_Contacto_2", e."Em_Sitio_Web",
    e."Em_Cuenta_Contable", e."Em_Cuenta_Contable_2", e."Em_Cuenta_Contable_3", e."Em_Centro_Costo", e."Es_Cve_Estado",
    d."De_Descripcion", p."Pe_Descripcion", g."Gre_Cve_Grupo_Empleado", g."Gre_Descripcion",
    u."usuarioId", u."nickName", u."imagenPerfil", r."rol", u."rolId",
    s."Sc_Descripcion" AS "Sucursal", s."Sc_Direccion_1", s."Sc_Colonia" AS "colonia", s."Sc_Codigo_Postal" AS "Codigo_Postal",
    s."Sc_Centro_Distribucion", s."Sc_Municipio", s."Sc_Estado", s."Sc_Telefono_1",
    CAST(strftime('%Y', 'now') AS integer) - CAST(strftime('%Y', e."Em_Fecha_Nacimiento") AS integer)
        - (strftime('%m-%d', 'now') < strftime('%m-%d', e."Em_Fecha_Nacimiento")) AS "edad",
    CAST(strftime('%Y', 'now') AS integer) - CAST(strftime('%Y', e."Em_Fecha_Ingreso") AS integer)
        - (strftime('%m-%d', 'now') < strftime('%m-%d', e."Em_Fecha_Ingreso")) AS "duracion"
FROM "Empleado" e
JOIN "Departamento_Empleado" d ON d."De_Cve_Departamento_Empleado" = e."De_Cve_Departamento_Empleado"
JOIN "Puesto_Empleado" p ON p."Pe_Cve_Puesto_Empleado" = e."Pe_Cve_Puesto_Empleado"
JOIN "Grupo_Empleado" g ON g."Gre_Cve_Grupo_Empleado" = e."Gre_Cve_Grupo_Empleado"
JOIN "Sucursal" s ON s."Sc_Cve_Sucursal" = e."Sc_Cve_Sucursal"
JOIN "usuarios" u ON u."codigo_Alterno" = e."Em_Codigo_Alterno"
JOIN "roles" r ON r."rolId" = u."rolId";

-- Datos iniciales
INSERT INTO "roles" ("rolId", "rol", "estado") VALUES (1, 'Administrador', 1), (2, 'Usuario', 1);

-- Contraseñas guardadas como Encriptacion.Encripta(password, "E"): ana.garcia / Admin2026, luis.perez / Usuario2026
INSERT INTO "usuarios" ("usuarioId", "codigo_Alterno", "nickName", "password", "rolId", "estado") VALUES
    (1, 'EMP001', 'ana.garcia', 'gWwPz+zK4Tz/rfwDB+/eCw==', 1, 1),
    (2, 'EMP002', 'luis.perez', 'MEf83IW3hkB48FNRYCu3Mg==', 2, 1);

INSERT INTO "tipoContenidoBiblioteca" ("tipo") VALUES ('Documento'), ('Manual'), ('Revista'), ('Presentación');

INSERT INTO "Departamento_Empleado" ("De_Cve_Departamento_Empleado", "De_Descripcion") VALUES ('D01', 'Dirección'), ('D02', 'Sistemas'), ('D03', 'Recursos Humanos');
INSERT INTO "Puesto_Empleado" ("Pe_Cve_Puesto_Empleado", "Pe_Descripcion") VALUES ('P01', 'Director'), ('P02', 'Analista'), ('P03', 'Auxiliar');
INSERT INTO "Grupo_Empleado" ("Gre_Cve_Grupo_Empleado", "Gre_Descripcion") VALUES ('G01', 'Administrativo');
INSERT INTO "Sucursal" ("Sc_Cve_Sucursal", "Sc_Descripcion", "Sc_Direccion_1", "Sc_Colonia", "Sc_Codigo_Postal", "Sc_Municipio", "Sc_Estado", "Sc_Telefono_1")
    VALUES ('S01', 'Matriz', 'Av. Reforma 100', 'Centro', '06000', 'Cuauhtémoc', 'Ciudad de México', '5555550100');
INSERT INTO "Empleado" ("Em_Cve_Empleado", "Em_Codigo_Alterno", "Em_Nombre", "Em_Apellido_Paterno", "Em_Apellido_Materno",
    "Gre_Cve_Grupo_Empleado", "De_Cve_Departamento_Empleado", "Pe_Cve_Puesto_Empleado", "Sc_Cve_Sucursal", "Em_Fecha_Nacimiento", "Em_Fecha_Ingreso", "Em_Sexo", "Em_Email") VALUES
    ('E001', 'EMP001', 'Ana', 'Garcia', 'Ruiz', 'G01', 'D01', 'P01', 'S01', '1980-03-15 00:00:00', '2010-01-04 00:00:00', 'F', 'ana.garcia@evrivia.mx'),
    ('E002', 'EMP002', 'Luis', 'Perez', 'Soto', 'G01', 'D02', 'P02', 'S01', '1992-07-20 00:00:00', '2018-06-01 00:00:00', 'M', 'luis.perez@evrivia.mx'),
    ('E003', 'EMP003', 'Marta', 'Lopez', 'Diaz', 'G01', 'D03', 'P03', 'S01', '1995-11-02 00:00:00', '2021-09-13 00:00:00', 'F', 'marta.lopez@evrivia.mx');

INSERT INTO "organigrama" ("idOrganigrama", "idPadreOrganigrama", "Puesto", "departamento") VALUES
    (1, NULL, 'Director General', 'Dirección'),
    (2, 1, 'Gerente de Sistemas', 'Sistemas'),
    (3, 1, 'Gerente de Recursos Humanos', 'Recursos Humanos'),
    (4, 2, 'Analista', 'Sistemas');
