-- dbo.SINCRONIZAR_USUARIOS: da a cada empleado sin usuario uno nuevo (nickName nombre.apellido, la contraseña
-- que pone talnoVex/restablecerPass, rol Usuario, activo); los usuarios existentes quedan igual.
INSERT INTO "usuarios" ("codigo_Alterno", "nickName", "password", "rolId", "estado")
SELECT e."Em_Codigo_Alterno",
    lower(replace(trim(e."Em_Nombre") || '.' || trim(e."Em_Apellido_Paterno"), ' ', '')),
    'HG1DRSRXhUE=', 2, 1
FROM "Empleado" e
WHERE NOT EXISTS (SELECT 1 FROM "usuarios" u WHERE u."codigo_Alterno" = e."Em_Codigo_Alterno");
