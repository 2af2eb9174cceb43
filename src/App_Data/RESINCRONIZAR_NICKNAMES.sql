-- dbo.RESINCRONIZAR_NICKNAMES: vuelve a escribir el nickName de cada usuario a partir del nombre de su empleado.
UPDATE "usuarios"
SET "nickName" = (SELECT lower(replace(trim(e."Em_Nombre") || '.' || trim(e."Em_Apellido_Paterno"), ' ', ''))
                  FROM "Empleado" e WHERE e."Em_Codigo_Alterno" = "usuarios"."codigo_Alterno")
WHERE EXISTS (SELECT 1 FROM "Empleado" e WHERE e."Em_Codigo_Alterno" = "usuarios"."codigo_Alterno");
